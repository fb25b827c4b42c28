namespace Obsaro.ObsaroTestAssistant.LocalizedStrings
{
    /// <summary>
    /// Typed accessors over the embedded string table Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.srt:
    /// one property a string, one method a formatted string (its arguments fill {0}, {1}...).
    /// The property name, the Keys_SR constant name and the constant's value are kept identical.
    /// </summary>
    internal partial class SR
    {
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return Keys_SR.Culture;
            }
            set
            {
                Keys_SR.Culture = value;
            }
        }

        internal static string App_Nameplate_Amps
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_Amps);
            }
        }

        internal static string App_Nameplate_BIL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_BIL);
            }
        }

        internal static string App_Nameplate_C1Capacitance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_C1Capacitance);
            }
        }

        internal static string App_Nameplate_C1PercentPF
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_C1PercentPF);
            }
        }

        internal static string App_Nameplate_C2Capacitance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_C2Capacitance);
            }
        }

        internal static string App_Nameplate_C2PercentPF
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_C2PercentPF);
            }
        }

        internal static string App_Nameplate_CapArr
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_CapArr);
            }
        }

        internal static string App_Nameplate_Catalog
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_Catalog);
            }
        }

        internal static string App_Nameplate_CCTDesignation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_CCTDesignation);
            }
        }

        internal static string App_Nameplate_ChangeConfiguration
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_ChangeConfiguration);
            }
        }

        internal static string App_Nameplate_ChangePhase
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_ChangePhase);
            }
        }

        internal static string App_Nameplate_Class
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_Class);
            }
        }

        internal static string App_Nameplate_ClickToConfigure
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_ClickToConfigure);
            }
        }

        internal static string App_Nameplate_Company
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_Company);
            }
        }

        internal static string App_Nameplate_CompanyInfo
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_CompanyInfo);
            }
        }

        internal static string App_Nameplate_Configuration
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_Configuration);
            }
        }

        internal static string App_Nameplate_Coolant
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_Coolant);
            }
        }

        internal static string App_Nameplate_CtrlWireDia
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_CtrlWireDia);
            }
        }

        internal static string App_Nameplate_Description
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_Description);
            }
        }

        internal static string App_Nameplate_Division
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_Division);
            }
        }

        internal static string App_Nameplate_Drawing
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_Drawing);
            }
        }

        internal static string App_Nameplate_EquipType
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_EquipType);
            }
        }

        internal static string App_Nameplate_HVMustBeConfiguredFirst
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_HVMustBeConfiguredFirst);
            }
        }

        internal static string App_Nameplate_Impedance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_Impedance);
            }
        }

        internal static string App_Nameplate_InsulationMaterial
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_InsulationMaterial);
            }
        }

        internal static string App_Nameplate_InsulationType
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_InsulationType);
            }
        }

        internal static string App_Nameplate_InterruptRating
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_InterruptRating);
            }
        }

        internal static string App_Nameplate_InvalidValue
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_InvalidValue);
            }
        }

        internal static string App_Nameplate_InvalidYear(object oArg0)
        {
            return Keys_SR.GetString(Keys_SR.App_Nameplate_InvalidYear, new object[] { oArg0 });
        }

        internal static string App_Nameplate_kV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_kV);
            }
        }

        internal static string App_Nameplate_Location
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_Location);
            }
        }

        internal static string App_Nameplate_LToGnd
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_LToGnd);
            }
        }

        internal static string App_Nameplate_Manufacturer
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_Manufacturer);
            }
        }

        internal static string App_Nameplate_MaxBil
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_MaxBil);
            }
        }

        internal static string App_Nameplate_MechanismType
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_MechanismType);
            }
        }

        internal static string App_Nameplate_MfrLocation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_MfrLocation);
            }
        }

        internal static string App_Nameplate_MVA_KVA
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_MVA_KVA);
            }
        }

        internal static string App_Nameplate_MVAKVAUnitsCannotBeChanged
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_MVAKVAUnitsCannotBeChanged);
            }
        }

        internal static string App_Nameplate_Nameplate(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.App_Nameplate_Nameplate, new object[] { sArg0 });
        }

        internal static string App_Nameplate_NumPhases
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_NumPhases);
            }
        }

        internal static string App_Nameplate_NumSecondaries
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_NumSecondaries);
            }
        }

        internal static string App_Nameplate_OilLevel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_OilLevel);
            }
        }

        internal static string App_Nameplate_OilVolume
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_OilVolume);
            }
        }

        internal static string App_Nameplate_Other
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_Other);
            }
        }

        internal static string App_Nameplate_Rated_kV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_Rated_kV);
            }
        }

        internal static string App_Nameplate_RatedkV_H
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_RatedkV_H);
            }
        }

        internal static string App_Nameplate_RatedkV_X
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_RatedkV_X);
            }
        }

        internal static string App_Nameplate_RatedkV_Y
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_RatedkV_Y);
            }
        }

        internal static string App_Nameplate_RatedkV_Z
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_RatedkV_Z);
            }
        }

        internal static string App_Nameplate_RatingHV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_RatingHV);
            }
        }

        internal static string App_Nameplate_RatingLV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_RatingLV);
            }
        }

        internal static string App_Nameplate_RatingTertiary
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_RatingTertiary);
            }
        }

        internal static string App_Nameplate_RequiredExpertSystem
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_RequiredExpertSystem);
            }
        }

        internal static string App_Nameplate_SecondaryResistance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_SecondaryResistance);
            }
        }

        internal static string App_Nameplate_SelectPhasesAndConfigurationFirst
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_SelectPhasesAndConfigurationFirst);
            }
        }

        internal static string App_Nameplate_SerialNumber
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_SerialNumber);
            }
        }

        internal static string App_Nameplate_SONumber
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_SONumber);
            }
        }

        internal static string App_Nameplate_SpareBushingDetail
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_SpareBushingDetail);
            }
        }

        internal static string App_Nameplate_SpecialID
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_SpecialID);
            }
        }

        internal static string App_Nameplate_StockNumber
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_StockNumber);
            }
        }

        internal static string App_Nameplate_Style
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_Style);
            }
        }

        internal static string App_Nameplate_SurgeArrester_DetailsHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_SurgeArrester_DetailsHeader);
            }
        }

        internal static string App_Nameplate_TankType
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_TankType);
            }
        }

        internal static string App_Nameplate_Tap
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_Tap);
            }
        }

        internal static string App_Nameplate_TheseFilesNotProperlyFormatted
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_TheseFilesNotProperlyFormatted);
            }
        }

        internal static string App_Nameplate_ThisFileNotProperlyFormatted
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_ThisFileNotProperlyFormatted);
            }
        }

        internal static string App_Nameplate_TransformerDetails
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_TransformerDetails);
            }
        }

        internal static string App_Nameplate_TransformerType
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_TransformerType);
            }
        }

        internal static string App_Nameplate_Type
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_Type);
            }
        }

        internal static string App_Nameplate_ViewLayout
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_ViewLayout);
            }
        }

        internal static string App_Nameplate_Weight
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_Weight);
            }
        }

        internal static string App_Nameplate_WindingInsulationSystem
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_WindingInsulationSystem);
            }
        }

        internal static string App_Nameplate_YearofMfr
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_YearofMfr);
            }
        }

        internal static string App_SBGenProp_AmpRating2
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_SBGenProp_AmpRating2);
            }
        }

        internal static string App_SBGenProp_AmpRating3
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_SBGenProp_AmpRating3);
            }
        }

        internal static string App_SBGenProp_Application
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_SBGenProp_Application);
            }
        }

        internal static string App_SBGenProp_ApplicationStd
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_SBGenProp_ApplicationStd);
            }
        }

        internal static string App_SBGenProp_Color
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_SBGenProp_Color);
            }
        }

        internal static string App_SBGenProp_Comments
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_SBGenProp_Comments);
            }
        }

        internal static string App_SBGenProp_FillingType
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_SBGenProp_FillingType);
            }
        }

        internal static string App_SBGenProp_Form
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_SBGenProp_Form);
            }
        }

        internal static string App_SBGenProp_General
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_SBGenProp_General);
            }
        }

        internal static string App_SBGenProp_Key
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_SBGenProp_Key);
            }
        }

        internal static string App_SBGenProp_MinOilLevel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_SBGenProp_MinOilLevel);
            }
        }

        internal static string App_SBGenProp_PCBContent
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_SBGenProp_PCBContent);
            }
        }

        internal static string App_SBGenProp_Status
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_SBGenProp_Status);
            }
        }

        internal static string App_SBGenProp_StdOfMeasure
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_SBGenProp_StdOfMeasure);
            }
        }

        internal static string App_SBPhysProp_CreepDistance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_SBPhysProp_CreepDistance);
            }
        }

        internal static string App_SBPhysProp_EffectiveGroundSleeve
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_SBPhysProp_EffectiveGroundSleeve);
            }
        }

        internal static string App_SBPhysProp_FlangeBoltSize
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_SBPhysProp_FlangeBoltSize);
            }
        }

        internal static string App_SBPhysProp_FlangeCircleDiameter
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_SBPhysProp_FlangeCircleDiameter);
            }
        }

        internal static string App_SBPhysProp_FlangeToBottom
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_SBPhysProp_FlangeToBottom);
            }
        }

        internal static string App_SBPhysProp_FlangeToDrawLeadPin
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_SBPhysProp_FlangeToDrawLeadPin);
            }
        }

        internal static string App_SBPhysProp_FlangeToTop
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_SBPhysProp_FlangeToTop);
            }
        }

        internal static string App_SBPhysProp_GasketInnerSeatDiameter
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_SBPhysProp_GasketInnerSeatDiameter);
            }
        }

        internal static string App_SBPhysProp_GasketOuterSeatDiameter
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_SBPhysProp_GasketOuterSeatDiameter);
            }
        }

        internal static string App_SBPhysProp_MaxDiameterAboveFlange
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_SBPhysProp_MaxDiameterAboveFlange);
            }
        }

        internal static string App_SBPhysProp_MaxDiameterBelowFlange
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_SBPhysProp_MaxDiameterBelowFlange);
            }
        }

        internal static string App_SBPhysProp_mm
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_SBPhysProp_mm);
            }
        }

        internal static string App_SBPhysProp_NumberOfFlangeBolts
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_SBPhysProp_NumberOfFlangeBolts);
            }
        }

        internal static string App_SBPhysProp_OverallLength
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_SBPhysProp_OverallLength);
            }
        }

        internal static string App_SBPhysProp_Physical
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_SBPhysProp_Physical);
            }
        }

        internal static string App_SBPhysProp_RecessDepth
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_SBPhysProp_RecessDepth);
            }
        }

        internal static string App_SBPhysProp_SlotSize
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_SBPhysProp_SlotSize);
            }
        }

        internal static string App_SBPhysProp_TotalWeight
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_SBPhysProp_TotalWeight);
            }
        }

        internal static string App_SBPhysProp_TubeIDForDrawLead
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_SBPhysProp_TubeIDForDrawLead);
            }
        }

        internal static string App_SBStudProp_Diameter
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_SBStudProp_Diameter);
            }
        }

        internal static string App_SBStudProp_Length
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_SBStudProp_Length);
            }
        }

        internal static string App_SBStudProp_Lower
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_SBStudProp_Lower);
            }
        }

        internal static string App_SBStudProp_Studs
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_SBStudProp_Studs);
            }
        }

        internal static string App_SBStudProp_ThreadSize
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_SBStudProp_ThreadSize);
            }
        }

        internal static string App_SBStudProp_Type
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_SBStudProp_Type);
            }
        }

        internal static string App_SBStudProp_Upper
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_SBStudProp_Upper);
            }
        }

        internal static string App_SBStudProp_UseableThreads
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.App_SBStudProp_UseableThreads);
            }
        }

        internal static string ApparatusName_TwoWindingTransformer_Wrap
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ApparatusName_TwoWindingTransformer_Wrap);
            }
        }

        internal static string AppArrester_AddArresterStack
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_AddArresterStack);
            }
        }

        internal static string AppArrester_AddButtonToolTip
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_AddButtonToolTip);
            }
        }

        internal static string AppArrester_ArresterCountWarning
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_ArresterCountWarning);
            }
        }

        internal static string AppArrester_ArresterSetupDlg
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_ArresterSetupDlg);
            }
        }

        internal static string AppArrester_CannotMoveInSession
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_CannotMoveInSession);
            }
        }

        internal static string AppArrester_CatalogInfo
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_CatalogInfo);
            }
        }

        internal static string AppArrester_Clone
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_Clone);
            }
        }

        internal static string AppArrester_CloneArrester
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_CloneArrester);
            }
        }

        internal static string AppArrester_CloneDesignation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_CloneDesignation);
            }
        }

        internal static string AppArrester_CloneSN
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_CloneSN);
            }
        }

        internal static string AppArrester_CloneStack
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_CloneStack);
            }
        }

        internal static string AppArrester_ConfirmCloneStack
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_ConfirmCloneStack);
            }
        }

        internal static string AppArrester_ConfirmDelete
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_ConfirmDelete);
            }
        }

        internal static string AppArrester_ConfirmDeleteSpecific(string sArg0, object oArg1)
        {
            return Keys_SR.GetString(Keys_SR.AppArrester_ConfirmDeleteSpecific, new object[] { sArg0, oArg1 });
        }

        internal static string AppArrester_ConfirmDeleteSpecificSerialNumber(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.AppArrester_ConfirmDeleteSpecificSerialNumber, new object[] { sArg0 });
        }

        internal static string AppArrester_ConfirmDeleteStack(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.AppArrester_ConfirmDeleteStack, new object[] { sArg0 });
        }

        internal static string AppArrester_ConfirmMoveArrester
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_ConfirmMoveArrester);
            }
        }

        internal static string AppArrester_ConfirmReplaceStack(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.AppArrester_ConfirmReplaceStack, new object[] { sArg0 });
        }

        internal static string AppArrester_ConfirmRestoreArrester
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_ConfirmRestoreArrester);
            }
        }

        internal static string AppArrester_DeleteArrester
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_DeleteArrester);
            }
        }

        internal static string AppArrester_DeleteStackToolTip
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_DeleteStackToolTip);
            }
        }

        internal static string AppArrester_DuplicateSerialNumber
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_DuplicateSerialNumber);
            }
        }

        internal static string AppArrester_EmptyRowToolTip
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_EmptyRowToolTip);
            }
        }

        internal static string AppArrester_EnterValueOrDeleteRow
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_EnterValueOrDeleteRow);
            }
        }

        internal static string AppArrester_ErrorMessagePreface
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_ErrorMessagePreface);
            }
        }

        internal static string AppArrester_FormattingString
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_FormattingString);
            }
        }

        internal static string AppArrester_IgnoreWarnings
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_IgnoreWarnings);
            }
        }

        internal static string AppArrester_Location
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_Location);
            }
        }

        internal static string AppArrester_Lookup
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_Lookup);
            }
        }

        internal static string AppArrester_Mfg
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_Mfg);
            }
        }

        internal static string AppArrester_Misc
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_Misc);
            }
        }

        internal static string AppArrester_MoveArrester
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_MoveArrester);
            }
        }

        internal static string AppArrester_NoArresterInSession
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_NoArresterInSession);
            }
        }

        internal static string AppArrester_NoDelete
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_NoDelete);
            }
        }

        internal static string AppArrester_NonSequentialStackOrder
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_NonSequentialStackOrder);
            }
        }

        internal static string AppArrester_NoStackDelete
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_NoStackDelete);
            }
        }

        internal static string AppArrester_OverallCat
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_OverallCat);
            }
        }

        internal static string AppArrester_Phase
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_Phase);
            }
        }

        internal static string AppArrester_PhaseDesignatorRequired
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_PhaseDesignatorRequired);
            }
        }

        internal static string AppArrester_RatedV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_RatedV);
            }
        }

        internal static string AppArrester_Replace
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_Replace);
            }
        }

        internal static string AppArrester_ReplaceArrester
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_ReplaceArrester);
            }
        }

        internal static string AppArrester_ReplaceDesignation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_ReplaceDesignation);
            }
        }

        internal static string AppArrester_ReplaceSN
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_ReplaceSN);
            }
        }

        internal static string AppArrester_ReplaceStack
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_ReplaceStack);
            }
        }

        internal static string AppArrester_RestoreArrester
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_RestoreArrester);
            }
        }

        internal static string AppArrester_SerialNum
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_SerialNum);
            }
        }

        internal static string AppArrester_SerialNumberRequired
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_SerialNumberRequired);
            }
        }

        internal static string AppArrester_StackHeightExceeded
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_StackHeightExceeded);
            }
        }

        internal static string AppArrester_StackOrderDuplicated
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_StackOrderDuplicated);
            }
        }

        internal static string AppArrester_StackOrderRequired
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_StackOrderRequired);
            }
        }

        internal static string AppArrester_StkOrder
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_StkOrder);
            }
        }

        internal static string AppArrester_SwapArresterPosition
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_SwapArresterPosition);
            }
        }

        internal static string AppArrester_TestV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_TestV);
            }
        }

        internal static string AppArrester_TestVoltageExceedsRating
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_TestVoltageExceedsRating);
            }
        }

        internal static string AppArrester_Top
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_Top);
            }
        }

        internal static string AppArrester_Type
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_Type);
            }
        }

        internal static string AppArrester_UnitCat
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_UnitCat);
            }
        }

        internal static string AppArrester_Voltage
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_Voltage);
            }
        }

        internal static string AppArrester_WarningMessagePreface
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppArrester_WarningMessagePreface);
            }
        }

        internal static string AppBushing_Above
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_Above);
            }
        }

        internal static string AppBushing_AddButtonToolTip
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_AddButtonToolTip);
            }
        }

        internal static string AppBushing_Amps
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_Amps);
            }
        }

        internal static string AppBushing_Below
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_Below);
            }
        }

        internal static string AppBushing_BIL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_BIL);
            }
        }

        internal static string AppBushing_Bolts
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_Bolts);
            }
        }

        internal static string AppBushing_BoltSize
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_BoltSize);
            }
        }

        internal static string AppBushing_BtnClone
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_BtnClone);
            }
        }

        internal static string AppBushing_BtnCloneToolTip
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_BtnCloneToolTip);
            }
        }

        internal static string AppBushing_BtnMove
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_BtnMove);
            }
        }

        internal static string AppBushing_BtnMoveToolTip
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_BtnMoveToolTip);
            }
        }

        internal static string AppBushing_BtnReplace
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_BtnReplace);
            }
        }

        internal static string AppBushing_BtnReplaceToolTip
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_BtnReplaceToolTip);
            }
        }

        internal static string AppBushing_CatNum
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_CatNum);
            }
        }

        internal static string AppBushing_ChooseMfgFirstToolTip
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_ChooseMfgFirstToolTip);
            }
        }

        internal static string AppBushing_CircleDia
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_CircleDia);
            }
        }

        internal static string AppBushing_Class
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_Class);
            }
        }

        internal static string AppBushing_ConfirmDelete
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_ConfirmDelete);
            }
        }

        internal static string AppBushing_ConfirmDeleteSpecific(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.AppBushing_ConfirmDeleteSpecific, new object[] { sArg0 });
        }

        internal static string AppBushing_Creep
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_Creep);
            }
        }

        internal static string AppBushing_DeleteButtonToolTip
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_DeleteButtonToolTip);
            }
        }

        internal static string AppBushing_Depth
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_Depth);
            }
        }

        internal static string AppBushing_DesignationAndSerialNumberRequired
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_DesignationAndSerialNumberRequired);
            }
        }

        internal static string AppBushing_DetailBanner2
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_DetailBanner2);
            }
        }

        internal static string AppBushing_DimsHdr
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_DimsHdr);
            }
        }

        internal static string AppBushing_Drawing
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_Drawing);
            }
        }

        internal static string AppBushing_DrawLead
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_DrawLead);
            }
        }

        internal static string AppBushing_EffGndSleeve
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_EffGndSleeve);
            }
        }

        internal static string AppBushing_FlangeDims
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_FlangeDims);
            }
        }

        internal static string AppBushing_GasketInnerDia
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_GasketInnerDia);
            }
        }

        internal static string AppBushing_GasketOuterDia
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_GasketOuterDia);
            }
        }

        internal static string AppBushing_Length
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_Length);
            }
        }

        internal static string AppBushing_MaxDiameters
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_MaxDiameters);
            }
        }

        internal static string AppBushing_NoDelete
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_NoDelete);
            }
        }

        internal static string AppBushing_Other
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_Other);
            }
        }

        internal static string AppBushing_ReqdBanner
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_ReqdBanner);
            }
        }

        internal static string AppBushing_ReqdC1
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_ReqdC1);
            }
        }

        internal static string AppBushing_ReqdC2
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_ReqdC2);
            }
        }

        internal static string AppBushing_ReqdCapacitance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_ReqdCapacitance);
            }
        }

        internal static string AppBushing_ReqdDesignation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_ReqdDesignation);
            }
        }

        internal static string AppBushing_ReqdHdr
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_ReqdHdr);
            }
        }

        internal static string AppBushing_ReqdMfg
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_ReqdMfg);
            }
        }

        internal static string AppBushing_ReqdPctPowerFactor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_ReqdPctPowerFactor);
            }
        }

        internal static string AppBushing_ReqdRatedVoltage
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_ReqdRatedVoltage);
            }
        }

        internal static string AppBushing_ReqdSerialNum
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_ReqdSerialNum);
            }
        }

        internal static string AppBushing_ReqdType
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_ReqdType);
            }
        }

        internal static string AppBushing_SelectAll
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_SelectAll);
            }
        }

        internal static string AppBushing_SlotSize
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_SlotSize);
            }
        }

        internal static string AppBushing_SNAlreadyUsed
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_SNAlreadyUsed);
            }
        }

        internal static string AppBushing_SONum
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_SONum);
            }
        }

        internal static string AppBushing_StatusReplace
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_StatusReplace);
            }
        }

        internal static string AppBushing_Style
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_Style);
            }
        }

        internal static string AppBushing_SumryClone
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_SumryClone);
            }
        }

        internal static string AppBushing_SumryCloneDesignation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_SumryCloneDesignation);
            }
        }

        internal static string AppBushing_SumryCloneSN
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_SumryCloneSN);
            }
        }

        internal static string AppBushing_SumryDuplicateDesignators
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_SumryDuplicateDesignators);
            }
        }

        internal static string AppBushing_SumryInvalidDesignation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_SumryInvalidDesignation);
            }
        }

        internal static string AppBushing_SumryReplace
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_SumryReplace);
            }
        }

        internal static string AppBushing_SumryReplaceDesignation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_SumryReplaceDesignation);
            }
        }

        internal static string AppBushing_SumryReplaceSN
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_SumryReplaceSN);
            }
        }

        internal static string AppBushing_SumryRestoreAndReplaceBushing
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_SumryRestoreAndReplaceBushing);
            }
        }

        internal static string AppBushing_SumryRestoreReplacedBushing
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_SumryRestoreReplacedBushing);
            }
        }

        internal static string AppBushing_SumryWinding
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_SumryWinding);
            }
        }

        internal static string AppBushing_Tap
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_Tap);
            }
        }

        internal static string AppBushing_ToBot
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_ToBot);
            }
        }

        internal static string AppBushing_ToPin
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_ToPin);
            }
        }

        internal static string AppBushing_ToTop
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_ToTop);
            }
        }

        internal static string AppBushing_TubeID
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_TubeID);
            }
        }

        internal static string AppBushing_Units
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_Units);
            }
        }

        internal static string AppBushing_Weight
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_Weight);
            }
        }

        internal static string AppBushing_Year
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushing_Year);
            }
        }

        internal static string AppBushingSumry_Amps
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushingSumry_Amps);
            }
        }

        internal static string AppBushingSumry_CatNum
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushingSumry_CatNum);
            }
        }

        internal static string AppBushingSumry_Class
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushingSumry_Class);
            }
        }

        internal static string AppBushingSumry_Mfg
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushingSumry_Mfg);
            }
        }

        internal static string AppBushingSumry_RatedVoltage
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushingSumry_RatedVoltage);
            }
        }

        internal static string AppBushingSumry_SerialNum
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushingSumry_SerialNum);
            }
        }

        internal static string AppBushingSumry_Type
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppBushingSumry_Type);
            }
        }

        internal static string AppCablesAndTerminations_ConductorSize
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCablesAndTerminations_ConductorSize);
            }
        }

        internal static string AppCablesAndTerminations_Configuration
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCablesAndTerminations_Configuration);
            }
        }

        internal static string AppCablesAndTerminations_DetailsHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCablesAndTerminations_DetailsHeader);
            }
        }

        internal static string AppCablesAndTerminations_Installation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCablesAndTerminations_Installation);
            }
        }

        internal static string AppCablesAndTerminations_InsulationThickness
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCablesAndTerminations_InsulationThickness);
            }
        }

        internal static string AppCablesAndTerminations_InsulationType
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCablesAndTerminations_InsulationType);
            }
        }

        internal static string AppCablesAndTerminations_Length
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCablesAndTerminations_Length);
            }
        }

        internal static string AppCablesAndTerminations_MfgTradeName
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCablesAndTerminations_MfgTradeName);
            }
        }

        internal static string AppCapacitor_AddButtonToolTip
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_AddButtonToolTip);
            }
        }

        internal static string AppCapacitor_Capacitance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Capacitance);
            }
        }

        internal static string AppCapacitor_CatalogNumber
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_CatalogNumber);
            }
        }

        internal static string AppCapacitor_Class
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Class);
            }
        }

        internal static string AppCapacitor_Clone
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Clone);
            }
        }

        internal static string AppCapacitor_CloneCapacitor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_CloneCapacitor);
            }
        }

        internal static string AppCapacitor_CloneDesignation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_CloneDesignation);
            }
        }

        internal static string AppCapacitor_CloneSN
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_CloneSN);
            }
        }

        internal static string AppCapacitor_ConfirmDelete
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_ConfirmDelete);
            }
        }

        internal static string AppCapacitor_ConfirmDeleteSpecific(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.AppCapacitor_ConfirmDeleteSpecific, new object[] { sArg0 });
        }

        internal static string AppCapacitor_DeleteButtonToolTip
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_DeleteButtonToolTip);
            }
        }

        internal static string AppCapacitor_Designator1
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Designator1);
            }
        }

        internal static string AppCapacitor_Designator10
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Designator10);
            }
        }

        internal static string AppCapacitor_Designator11
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Designator11);
            }
        }

        internal static string AppCapacitor_Designator12
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Designator12);
            }
        }

        internal static string AppCapacitor_Designator13
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Designator13);
            }
        }

        internal static string AppCapacitor_Designator14
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Designator14);
            }
        }

        internal static string AppCapacitor_Designator15
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Designator15);
            }
        }

        internal static string AppCapacitor_Designator16
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Designator16);
            }
        }

        internal static string AppCapacitor_Designator17
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Designator17);
            }
        }

        internal static string AppCapacitor_Designator18
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Designator18);
            }
        }

        internal static string AppCapacitor_Designator19
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Designator19);
            }
        }

        internal static string AppCapacitor_Designator2
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Designator2);
            }
        }

        internal static string AppCapacitor_Designator20
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Designator20);
            }
        }

        internal static string AppCapacitor_Designator21
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Designator21);
            }
        }

        internal static string AppCapacitor_Designator22
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Designator22);
            }
        }

        internal static string AppCapacitor_Designator23
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Designator23);
            }
        }

        internal static string AppCapacitor_Designator24
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Designator24);
            }
        }

        internal static string AppCapacitor_Designator25
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Designator25);
            }
        }

        internal static string AppCapacitor_Designator26
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Designator26);
            }
        }

        internal static string AppCapacitor_Designator27
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Designator27);
            }
        }

        internal static string AppCapacitor_Designator28
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Designator28);
            }
        }

        internal static string AppCapacitor_Designator29
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Designator29);
            }
        }

        internal static string AppCapacitor_Designator3
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Designator3);
            }
        }

        internal static string AppCapacitor_Designator30
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Designator30);
            }
        }

        internal static string AppCapacitor_Designator31
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Designator31);
            }
        }

        internal static string AppCapacitor_Designator32
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Designator32);
            }
        }

        internal static string AppCapacitor_Designator33
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Designator33);
            }
        }

        internal static string AppCapacitor_Designator34
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Designator34);
            }
        }

        internal static string AppCapacitor_Designator35
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Designator35);
            }
        }

        internal static string AppCapacitor_Designator36
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Designator36);
            }
        }

        internal static string AppCapacitor_Designator4
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Designator4);
            }
        }

        internal static string AppCapacitor_Designator5
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Designator5);
            }
        }

        internal static string AppCapacitor_Designator6
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Designator6);
            }
        }

        internal static string AppCapacitor_Designator7
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Designator7);
            }
        }

        internal static string AppCapacitor_Designator8
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Designator8);
            }
        }

        internal static string AppCapacitor_Designator9
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Designator9);
            }
        }

        internal static string AppCapacitor_Drawing
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Drawing);
            }
        }

        internal static string AppCapacitor_DuplicateDesignationValue
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_DuplicateDesignationValue);
            }
        }

        internal static string AppCapacitor_DuplicateSerialNumber
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_DuplicateSerialNumber);
            }
        }

        internal static string AppCapacitor_ID
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_ID);
            }
        }

        internal static string AppCapacitor_IDandSerialNumberRequired
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_IDandSerialNumberRequired);
            }
        }

        internal static string AppCapacitor_Manufacturer
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Manufacturer);
            }
        }

        internal static string AppCapacitor_MoveCapacitor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_MoveCapacitor);
            }
        }

        internal static string AppCapacitor_NoDelete
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_NoDelete);
            }
        }

        internal static string AppCapacitor_Other
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Other);
            }
        }

        internal static string AppCapacitor_PowerFactor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_PowerFactor);
            }
        }

        internal static string AppCapacitor_Replace
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Replace);
            }
        }

        internal static string AppCapacitor_ReplaceCapacitor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_ReplaceCapacitor);
            }
        }

        internal static string AppCapacitor_ReplaceDesignation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_ReplaceDesignation);
            }
        }

        internal static string AppCapacitor_ReplaceSN
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_ReplaceSN);
            }
        }

        internal static string AppCapacitor_SerialNumber
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_SerialNumber);
            }
        }

        internal static string AppCapacitor_Style
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Style);
            }
        }

        internal static string AppCapacitor_Type
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCapacitor_Type);
            }
        }

        internal static string AppCurrentTransformer_Amps
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCurrentTransformer_Amps);
            }
        }

        internal static string AppCurrentTransformer_C1Capacitance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCurrentTransformer_C1Capacitance);
            }
        }

        internal static string AppCurrentTransformer_C1PercentPF
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCurrentTransformer_C1PercentPF);
            }
        }

        internal static string AppCurrentTransformer_C2Capacitance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCurrentTransformer_C2Capacitance);
            }
        }

        internal static string AppCurrentTransformer_C2PercentPF
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCurrentTransformer_C2PercentPF);
            }
        }

        internal static string AppCurrentTransformer_CatalogStyleNum
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCurrentTransformer_CatalogStyleNum);
            }
        }

        internal static string AppCurrentTransformer_Class
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCurrentTransformer_Class);
            }
        }

        internal static string AppCurrentTransformer_DetailsHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCurrentTransformer_DetailsHeader);
            }
        }

        internal static string AppCurrentTransformer_Input
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCurrentTransformer_Input);
            }
        }

        internal static string AppCurrentTransformer_InsulationType
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCurrentTransformer_InsulationType);
            }
        }

        internal static string AppCurrentTransformer_kV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCurrentTransformer_kV);
            }
        }

        internal static string AppCurrentTransformer_Manufacturer
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCurrentTransformer_Manufacturer);
            }
        }

        internal static string AppCurrentTransformer_Output
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCurrentTransformer_Output);
            }
        }

        internal static string AppCurrentTransformer_Phase
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCurrentTransformer_Phase);
            }
        }

        internal static string AppCurrentTransformer_RatiosHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCurrentTransformer_RatiosHeader);
            }
        }

        internal static string AppCurrentTransformer_SerialNumber
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCurrentTransformer_SerialNumber);
            }
        }

        internal static string AppCurrentTransformer_Terminal
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCurrentTransformer_Terminal);
            }
        }

        internal static string AppCurrentTransformer_Type
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCurrentTransformer_Type);
            }
        }

        internal static string AppCurrentTransformer_YearOfMfr
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppCurrentTransformer_YearOfMfr);
            }
        }

        internal static string AppLayout_A
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppLayout_A);
            }
        }

        internal static string AppLayout_Alternate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppLayout_Alternate);
            }
        }

        internal static string AppLayout_B
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppLayout_B);
            }
        }

        internal static string AppLayout_C
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppLayout_C);
            }
        }

        internal static string AppLayout_Core
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppLayout_Core);
            }
        }

        internal static string AppLayout_D
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppLayout_D);
            }
        }

        internal static string AppLayout_DETCLoc
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppLayout_DETCLoc);
            }
        }

        internal static string AppLayout_Excitation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppLayout_Excitation);
            }
        }

        internal static string AppLayout_HV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppLayout_HV);
            }
        }

        internal static string AppLayout_HVLV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppLayout_HVLV);
            }
        }

        internal static string AppLayout_LTCLoc
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppLayout_LTCLoc);
            }
        }

        internal static string AppLayout_LV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppLayout_LV);
            }
        }

        internal static string AppLayout_TV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppLayout_TV);
            }
        }

        internal static string AppLayout_Windings
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppLayout_Windings);
            }
        }

        internal static string AppLayout_WindingsBanner
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppLayout_WindingsBanner);
            }
        }

        internal static string AppLReact_AddLR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppLReact_AddLR);
            }
        }

        internal static string AppLReact_BaseV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppLReact_BaseV);
            }
        }

        internal static string AppLReact_BaseVA
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppLReact_BaseVA);
            }
        }

        internal static string AppLReact_ConfirmDelete
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppLReact_ConfirmDelete);
            }
        }

        internal static string AppLReact_DeleteLR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppLReact_DeleteLR);
            }
        }

        internal static string AppLReact_DETC
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppLReact_DETC);
            }
        }

        internal static string AppLReact_DuplicateDETCLTC
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppLReact_DuplicateDETCLTC);
            }
        }

        internal static string AppLReact_Impedance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppLReact_Impedance);
            }
        }

        internal static string AppLReact_LTC
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppLReact_LTC);
            }
        }

        internal static string AppLReact_NoDelete
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppLReact_NoDelete);
            }
        }

        internal static string AppMiscellaneous_Detail
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppMiscellaneous_Detail);
            }
        }

        internal static string AppMoveArresterDialog_ArrestersInService
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppMoveArresterDialog_ArrestersInService);
            }
        }

        internal static string AppMoveArresterDialog_Cancel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppMoveArresterDialog_Cancel);
            }
        }

        internal static string AppMoveArresterDialog_ClickOnArrester
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppMoveArresterDialog_ClickOnArrester);
            }
        }

        internal static string AppMoveArresterDialog_Confirmation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppMoveArresterDialog_Confirmation);
            }
        }

        internal static string AppMoveArresterDialog_OK
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppMoveArresterDialog_OK);
            }
        }

        internal static string AppMoveArresterDialog_Title
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppMoveArresterDialog_Title);
            }
        }

        internal static string AppMoveBushingDialog_BushingsInService
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppMoveBushingDialog_BushingsInService);
            }
        }

        internal static string AppMoveBushingDialog_Cancel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppMoveBushingDialog_Cancel);
            }
        }

        internal static string AppMoveBushingDialog_ClickOnBushing
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppMoveBushingDialog_ClickOnBushing);
            }
        }

        internal static string AppMoveBushingDialog_Confirmation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppMoveBushingDialog_Confirmation);
            }
        }

        internal static string AppMoveBushingDialog_OK
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppMoveBushingDialog_OK);
            }
        }

        internal static string AppMoveBushingDialog_Title
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppMoveBushingDialog_Title);
            }
        }

        internal static string AppMoveCapacitorDialog_Cancel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppMoveCapacitorDialog_Cancel);
            }
        }

        internal static string AppMoveCapacitorDialog_CapacitorsInService
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppMoveCapacitorDialog_CapacitorsInService);
            }
        }

        internal static string AppMoveCapacitorDialog_ClickOnCapacitor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppMoveCapacitorDialog_ClickOnCapacitor);
            }
        }

        internal static string AppMoveCapacitorDialog_Confirmation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppMoveCapacitorDialog_Confirmation);
            }
        }

        internal static string AppMoveCapacitorDialog_OK
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppMoveCapacitorDialog_OK);
            }
        }

        internal static string AppMoveCapacitorDialog_Title
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppMoveCapacitorDialog_Title);
            }
        }

        internal static string AppPanel_AdminHint
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppPanel_AdminHint);
            }
        }

        internal static string AppPotentialTransformer_DetailsHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppPotentialTransformer_DetailsHeader);
            }
        }

        internal static string AppPotentialTransformer_PercentSign
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppPotentialTransformer_PercentSign);
            }
        }

        internal static string AppPotentialTransformer_VA
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppPotentialTransformer_VA);
            }
        }

        internal static string AppTab_AirBlastBreakerNameplate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTab_AirBlastBreakerNameplate);
            }
        }

        internal static string AppTab_AirMagneticBreakerNameplate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTab_AirMagneticBreakerNameplate);
            }
        }

        internal static string AppTab_Arrester
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTab_Arrester);
            }
        }

        internal static string AppTab_Bushing
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTab_Bushing);
            }
        }

        internal static string AppTab_CablesAndTerminationsNameplate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTab_CablesAndTerminationsNameplate);
            }
        }

        internal static string AppTab_Capacitor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTab_Capacitor);
            }
        }

        internal static string AppTab_CapBankCapacitorNameplate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTab_CapBankCapacitorNameplate);
            }
        }

        internal static string AppTab_CapBankNameplate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTab_CapBankNameplate);
            }
        }

        internal static string AppTab_CCNameplate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTab_CCNameplate);
            }
        }

        internal static string AppTab_CurrentTransformer
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTab_CurrentTransformer);
            }
        }

        internal static string AppTab_CurrentTransformerNameplate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTab_CurrentTransformerNameplate);
            }
        }

        internal static string AppTab_Details
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTab_Details);
            }
        }

        internal static string AppTab_Exciter
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTab_Exciter);
            }
        }

        internal static string AppTab_LiveTankBreakerNameplate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTab_LiveTankBreakerNameplate);
            }
        }

        internal static string AppTab_LReact
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTab_LReact);
            }
        }

        internal static string AppTab_MiscellaneousNameplate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTab_MiscellaneousNameplate);
            }
        }

        internal static string AppTab_Motor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTab_Motor);
            }
        }

        internal static string AppTab_Notes
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTab_Notes);
            }
        }

        internal static string AppTab_OilBreakerNameplate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTab_OilBreakerNameplate);
            }
        }

        internal static string AppTab_PhysLayout
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTab_PhysLayout);
            }
        }

        internal static string AppTab_PotentialTransformerNameplate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTab_PotentialTransformerNameplate);
            }
        }

        internal static string AppTab_ReactorNameplate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTab_ReactorNameplate);
            }
        }

        internal static string AppTab_RecloserNameplate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTab_RecloserNameplate);
            }
        }

        internal static string AppTab_RMNameplate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTab_RMNameplate);
            }
        }

        internal static string AppTab_SF6BreakerNameplate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTab_SF6BreakerNameplate);
            }
        }

        internal static string AppTab_SpareBushingNameplate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTab_SpareBushingNameplate);
            }
        }

        internal static string AppTab_SurgeArresterNameplate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTab_SurgeArresterNameplate);
            }
        }

        internal static string AppTab_TapChanger
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTab_TapChanger);
            }
        }

        internal static string AppTab_TapChanger_Wrap
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTab_TapChanger_Wrap);
            }
        }

        internal static string AppTab_TapValuesAndRatio
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTab_TapValuesAndRatio);
            }
        }

        internal static string AppTab_Terminations
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTab_Terminations);
            }
        }

        internal static string AppTab_Transformer2W_Wrap
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTab_Transformer2W_Wrap);
            }
        }

        internal static string AppTab_Transformer3W_Wrap
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTab_Transformer3W_Wrap);
            }
        }

        internal static string AppTab_TransformerAuto
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTab_TransformerAuto);
            }
        }

        internal static string AppTab_TransformerDry_Wrap
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTab_TransformerDry_Wrap);
            }
        }

        internal static string AppTab_VacuumBreakerNameplate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTab_VacuumBreakerNameplate);
            }
        }

        internal static string AppTab_VoltageRegulatorNameplate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTab_VoltageRegulatorNameplate);
            }
        }

        internal static string AppTaps_AddNewTapPosition
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_AddNewTapPosition);
            }
        }

        internal static string AppTaps_AddTT(object oArg0)
        {
            return Keys_SR.GetString(Keys_SR.AppTaps_AddTT, new object[] { oArg0 });
        }

        internal static string AppTaps_AllTapPositionsHaveBeenDefined
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_AllTapPositionsHaveBeenDefined);
            }
        }

        internal static string AppTaps_AllWindingsAssigned
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_AllWindingsAssigned);
            }
        }

        internal static string AppTaps_Boost
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_Boost);
            }
        }

        internal static string AppTaps_Buck
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_Buck);
            }
        }

        internal static string AppTaps_CantDetermineRowsToAdd
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_CantDetermineRowsToAdd);
            }
        }

        internal static string AppTaps_ConfirmDelete
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_ConfirmDelete);
            }
        }

        internal static string AppTaps_Continue
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_Continue);
            }
        }

        internal static string AppTaps_CustomTapHasAlreadyBeenDefined
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_CustomTapHasAlreadyBeenDefined);
            }
        }

        internal static string AppTaps_CustomTaps
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_CustomTaps);
            }
        }

        internal static string AppTaps_CustomTapsCantBeAddedWithoutNameplate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_CustomTapsCantBeAddedWithoutNameplate);
            }
        }

        internal static string AppTaps_CustomTapsDefined_OkToRemove
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_CustomTapsDefined_OkToRemove);
            }
        }

        internal static string AppTaps_DelayAfterMovement
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_DelayAfterMovement);
            }
        }

        internal static string AppTaps_DeleteButtonToolTip
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_DeleteButtonToolTip);
            }
        }

        internal static string AppTaps_DeleteTitle
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_DeleteTitle);
            }
        }

        internal static string AppTaps_Desc
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_Desc);
            }
        }

        internal static string AppTaps_DETCName
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_DETCName);
            }
        }

        internal static string AppTaps_DETCRowLabel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_DETCRowLabel);
            }
        }

        internal static string AppTaps_DoYouWantToDeleteThisCustomTapPositionDef
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_DoYouWantToDeleteThisCustomTapPositionDef);
            }
        }

        internal static string AppTaps_DoYouWishToProceedWithPositionChanges
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_DoYouWishToProceedWithPositionChanges);
            }
        }

        internal static string AppTaps_EnterValueOrDeleteRow
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_EnterValueOrDeleteRow);
            }
        }

        internal static string AppTaps_ImportantNotePositionsCannotBeMapped
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_ImportantNotePositionsCannotBeMapped);
            }
        }

        internal static string AppTaps_Label
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_Label);
            }
        }

        internal static string AppTaps_LTCRowLabel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_LTCRowLabel);
            }
        }

        internal static string AppTaps_MaxOLTCTaps
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_MaxOLTCTaps);
            }
        }

        internal static string AppTaps_Mfg
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_Mfg);
            }
        }

        internal static string AppTaps_MoveWindingTitle
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_MoveWindingTitle);
            }
        }

        internal static string AppTaps_MsgBoxTitle
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_MsgBoxTitle);
            }
        }

        internal static string AppTaps_NamePref
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_NamePref);
            }
        }

        internal static string AppTaps_NeutralPositions
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_NeutralPositions);
            }
        }

        internal static string AppTaps_NoMoreThanSixTapChangersPerWinding
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_NoMoreThanSixTapChangersPerWinding);
            }
        }

        internal static string AppTaps_NoNeutralPositionDefined
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_NoNeutralPositionDefined);
            }
        }

        internal static string AppTaps_NoTapChangerSupport
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_NoTapChangerSupport);
            }
        }

        internal static string AppTaps_NoWindingAssigned
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_NoWindingAssigned);
            }
        }

        internal static string AppTaps_OilVol
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_OilVol);
            }
        }

        internal static string AppTaps_OLTCName
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_OLTCName);
            }
        }

        internal static string AppTaps_OnlyOneOLTC
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_OnlyOneOLTC);
            }
        }

        internal static string AppTaps_PleaseCorrectHighlightedRowsTryAgain
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_PleaseCorrectHighlightedRowsTryAgain);
            }
        }

        internal static string AppTaps_PleaseSelectAWinding
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_PleaseSelectAWinding);
            }
        }

        internal static string AppTaps_Position
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_Position);
            }
        }

        internal static string AppTaps_PulseDuration
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_PulseDuration);
            }
        }

        internal static string AppTaps_Rows
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_Rows);
            }
        }

        internal static string AppTaps_Steps
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_Steps);
            }
        }

        internal static string AppTaps_StepsDown
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_StepsDown);
            }
        }

        internal static string AppTaps_StepsDownTip
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_StepsDownTip);
            }
        }

        internal static string AppTaps_StepsUp
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_StepsUp);
            }
        }

        internal static string AppTaps_StepsUpTip
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_StepsUpTip);
            }
        }

        internal static string AppTaps_TapChangerNameplates
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_TapChangerNameplates);
            }
        }

        internal static string AppTaps_TapInUse_ByTests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_TapInUse_ByTests);
            }
        }

        internal static string AppTaps_TapInUse_ReviewLR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_TapInUse_ReviewLR);
            }
        }

        internal static string AppTaps_ThereAreReferencesToThisTapChanger
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_ThereAreReferencesToThisTapChanger);
            }
        }

        internal static string AppTaps_Type
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_Type);
            }
        }

        internal static string AppTaps_UseOnlyCustomPositionsInTests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_UseOnlyCustomPositionsInTests);
            }
        }

        internal static string AppTaps_Winding
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_Winding);
            }
        }

        internal static string AppTaps_WindingInUse
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_WindingInUse);
            }
        }

        internal static string AppTaps_WindingInUseByOLTC
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_WindingInUseByOLTC);
            }
        }

        internal static string AppTaps_YouveChangedStepsUpStepsDownNeutrals
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTaps_YouveChangedStepsUpStepsDownNeutrals);
            }
        }

        internal static string AppTermination_AddButtonToolTip
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTermination_AddButtonToolTip);
            }
        }

        internal static string AppTermination_C1Capacitance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTermination_C1Capacitance);
            }
        }

        internal static string AppTermination_C1PowerFactor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTermination_C1PowerFactor);
            }
        }

        internal static string AppTermination_C2Capacitance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTermination_C2Capacitance);
            }
        }

        internal static string AppTermination_C2PowerFactor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTermination_C2PowerFactor);
            }
        }

        internal static string AppTermination_Clone
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTermination_Clone);
            }
        }

        internal static string AppTermination_CloneDesignation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTermination_CloneDesignation);
            }
        }

        internal static string AppTermination_CloneTermination
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTermination_CloneTermination);
            }
        }

        internal static string AppTermination_CloneTerminationID
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTermination_CloneTerminationID);
            }
        }

        internal static string AppTermination_ConfirmDelete
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTermination_ConfirmDelete);
            }
        }

        internal static string AppTermination_ConfirmDeleteSpecific(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.AppTermination_ConfirmDeleteSpecific, new object[] { sArg0 });
        }

        internal static string AppTermination_DeleteButtonToolTip
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTermination_DeleteButtonToolTip);
            }
        }

        internal static string AppTermination_DuplicateSerialNumberValue
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTermination_DuplicateSerialNumberValue);
            }
        }

        internal static string AppTermination_DuplicateTerminationValue
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTermination_DuplicateTerminationValue);
            }
        }

        internal static string AppTermination_ID
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTermination_ID);
            }
        }

        internal static string AppTermination_IDRequired
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTermination_IDRequired);
            }
        }

        internal static string AppTermination_Location
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTermination_Location);
            }
        }

        internal static string AppTermination_Manufacturer
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTermination_Manufacturer);
            }
        }

        internal static string AppTermination_MoveTermination
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTermination_MoveTermination);
            }
        }

        internal static string AppTermination_NoDelete
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTermination_NoDelete);
            }
        }

        internal static string AppTermination_Phase
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTermination_Phase);
            }
        }

        internal static string AppTermination_PhasePrime
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTermination_PhasePrime);
            }
        }

        internal static string AppTermination_Replace
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTermination_Replace);
            }
        }

        internal static string AppTermination_ReplaceDesignation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTermination_ReplaceDesignation);
            }
        }

        internal static string AppTermination_ReplaceTermination
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTermination_ReplaceTermination);
            }
        }

        internal static string AppTermination_ReplaceTerminationID
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTermination_ReplaceTerminationID);
            }
        }

        internal static string AppTermination_SerialNumber
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTermination_SerialNumber);
            }
        }

        internal static string AppTermination_Type
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AppTermination_Type);
            }
        }

        internal static string ArresterDlg_AddSurgeArresterTitle
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ArresterDlg_AddSurgeArresterTitle);
            }
        }

        internal static string ArresterDlg_AllManufacturers
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ArresterDlg_AllManufacturers);
            }
        }

        internal static string ArresterDlg_AllOverallNumbers
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ArresterDlg_AllOverallNumbers);
            }
        }

        internal static string ArresterDlg_AllUnitNumbers
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ArresterDlg_AllUnitNumbers);
            }
        }

        internal static string ArresterDlg_CancelBtn
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ArresterDlg_CancelBtn);
            }
        }

        internal static string ArresterDlg_Manufacturer
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ArresterDlg_Manufacturer);
            }
        }

        internal static string ArresterDlg_Miscellaneous
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ArresterDlg_Miscellaneous);
            }
        }

        internal static string ArresterDlg_OverallCatalogNumber
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ArresterDlg_OverallCatalogNumber);
            }
        }

        internal static string ArresterDlg_OverallNumber
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ArresterDlg_OverallNumber);
            }
        }

        internal static string ArresterDlg_SelectArresterBtn
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ArresterDlg_SelectArresterBtn);
            }
        }

        internal static string ArresterDlg_SelectArresterTitle
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ArresterDlg_SelectArresterTitle);
            }
        }

        internal static string ArresterDlg_SelectionFilters
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ArresterDlg_SelectionFilters);
            }
        }

        internal static string ArresterDlg_SortingToolTip
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ArresterDlg_SortingToolTip);
            }
        }

        internal static string ArresterDlg_StackOrder
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ArresterDlg_StackOrder);
            }
        }

        internal static string ArresterDlg_Type
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ArresterDlg_Type);
            }
        }

        internal static string ArresterDlg_UnitCatalogNumber
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ArresterDlg_UnitCatalogNumber);
            }
        }

        internal static string ArresterDlg_UnitNumber
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ArresterDlg_UnitNumber);
            }
        }

        internal static string AutoSave_CannotCreateFolder
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AutoSave_CannotCreateFolder);
            }
        }

        internal static string AutoSave_FileWillBeSavedIn
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AutoSave_FileWillBeSavedIn);
            }
        }

        internal static string AutoSave_FolderDoesNotExist_CreateIt
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AutoSave_FolderDoesNotExist_CreateIt);
            }
        }

        internal static string AutoSave_InvalidFolderName
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AutoSave_InvalidFolderName);
            }
        }

        internal static string AutoSave_SaveProblemRetry
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AutoSave_SaveProblemRetry);
            }
        }

        internal static string AutoSave_WarningDialog
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AutoSave_WarningDialog);
            }
        }

        internal static string Breaker_CR_Amps
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_CR_Amps);
            }
        }

        internal static string Breaker_CR_Banner
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_CR_Banner);
            }
        }

        internal static string Breaker_CR_BusLength
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_CR_BusLength);
            }
        }

        internal static string Breaker_CR_Connections
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_CR_Connections);
            }
        }

        internal static string Breaker_CR_Mfg
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_CR_Mfg);
            }
        }

        internal static string Breaker_CR_SerialNumber
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_CR_SerialNumber);
            }
        }

        internal static string Breaker_CR_TestInstrument
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_CR_TestInstrument);
            }
        }

        internal static string Breaker_GasTest_Banner
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_GasTest_Banner);
            }
        }

        internal static string Breaker_GasTest_Connection
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_GasTest_Connection);
            }
        }

        internal static string Breaker_GasTest_DewPoint
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_GasTest_DewPoint);
            }
        }

        internal static string Breaker_GasTest_Moisture
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_GasTest_Moisture);
            }
        }

        internal static string Breaker_GasTest_Pressure
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_GasTest_Pressure);
            }
        }

        internal static string Breaker_HP_AC
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_HP_AC);
            }
        }

        internal static string Breaker_HP_Bushing(object oArg0)
        {
            return Keys_SR.GetString(Keys_SR.Breaker_HP_Bushing, new object[] { oArg0 });
        }

        internal static string Breaker_HP_Closed
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_HP_Closed);
            }
        }

        internal static string Breaker_HP_Connections
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_HP_Connections);
            }
        }

        internal static string Breaker_HP_DC
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_HP_DC);
            }
        }

        internal static string Breaker_HP_kV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_HP_kV);
            }
        }

        internal static string Breaker_HP_Mfg
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_HP_Mfg);
            }
        }

        internal static string Breaker_HP_Minutes
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_HP_Minutes);
            }
        }

        internal static string Breaker_HP_Open
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_HP_Open);
            }
        }

        internal static string Breaker_HP_PassFail
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_HP_PassFail);
            }
        }

        internal static string Breaker_HP_Phase(object oArg0)
        {
            return Keys_SR.GetString(Keys_SR.Breaker_HP_Phase, new object[] { oArg0 });
        }

        internal static string Breaker_HP_SerialNumber
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_HP_SerialNumber);
            }
        }

        internal static string Breaker_HP_TestInstrument
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_HP_TestInstrument);
            }
        }

        internal static string Breaker_HP_Volts
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_HP_Volts);
            }
        }

        internal static string Breaker_IR_Banner
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_IR_Banner);
            }
        }

        internal static string Breaker_IR_Bushing(object oArg0)
        {
            return Keys_SR.GetString(Keys_SR.Breaker_IR_Bushing, new object[] { oArg0 });
        }

        internal static string Breaker_IR_Closed
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_IR_Closed);
            }
        }

        internal static string Breaker_IR_Connections
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_IR_Connections);
            }
        }

        internal static string Breaker_IR_Megohms
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_IR_Megohms);
            }
        }

        internal static string Breaker_IR_Mfg
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_IR_Mfg);
            }
        }

        internal static string Breaker_IR_Open
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_IR_Open);
            }
        }

        internal static string Breaker_IR_Phase(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.Breaker_IR_Phase, new object[] { sArg0 });
        }

        internal static string Breaker_IR_PI
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_IR_PI);
            }
        }

        internal static string Breaker_IR_SerialNumber
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_IR_SerialNumber);
            }
        }

        internal static string Breaker_IR_T1
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_IR_T1);
            }
        }

        internal static string Breaker_IR_T2
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_IR_T2);
            }
        }

        internal static string Breaker_IR_TestInstrument
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_IR_TestInstrument);
            }
        }

        internal static string Breaker_IR_Volts
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_IR_Volts);
            }
        }

        internal static string Breaker_Layout_Banner
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_Layout_Banner);
            }
        }

        internal static string Breaker_Layout_Incomplete
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_Layout_Incomplete);
            }
        }

        internal static string Breaker_Layout_Phase
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_Layout_Phase);
            }
        }

        internal static string Breaker_Layout_Position
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_Layout_Position);
            }
        }

        internal static string Breaker_Nameplate_ControlVolts
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_Nameplate_ControlVolts);
            }
        }

        internal static string Breaker_Nameplate_Counters
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_Nameplate_Counters);
            }
        }

        internal static string Breaker_Nameplate_DetailsHeader(object oArg0)
        {
            return Keys_SR.GetString(Keys_SR.Breaker_Nameplate_DetailsHeader, new object[] { oArg0 });
        }

        internal static string Breaker_Nameplate_InterruptingMedium
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_Nameplate_InterruptingMedium);
            }
        }

        internal static string Breaker_Nameplate_MechDesign
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_Nameplate_MechDesign);
            }
        }

        internal static string Breaker_Nameplate_NumberOfTanks
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_Nameplate_NumberOfTanks);
            }
        }

        internal static string Breaker_Nameplate_TotalWeight
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_Nameplate_TotalWeight);
            }
        }

        internal static string Breaker_Overall_Insulators
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_Overall_Insulators);
            }
        }

        internal static string Breaker_Overall_noKv
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_Overall_noKv);
            }
        }

        internal static string Breaker_Overall_Phase
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_Overall_Phase);
            }
        }

        internal static string Breaker_Overall_Pole
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_Overall_Pole);
            }
        }

        internal static string Breaker_Overall_TLI
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Breaker_Overall_TLI);
            }
        }

        internal static string BtnExit
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.BtnExit);
            }
        }

        internal static string BtnExitSFRA_TT
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.BtnExitSFRA_TT);
            }
        }

        internal static string CableMonitor_CableMonitorHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CableMonitor_CableMonitorHeader);
            }
        }

        internal static string CableMonitor_CableStatusGrp
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CableMonitor_CableStatusGrp);
            }
        }

        internal static string CableMonitor_InsertCableMsg
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CableMonitor_InsertCableMsg);
            }
        }

        internal static string CalVerifyDiag_AttachBlackPlugToBlack1pt4MConnector
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_AttachBlackPlugToBlack1pt4MConnector);
            }
        }

        internal static string CalVerifyDiag_AttachBlackPlugToBlack60KConnector
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_AttachBlackPlugToBlack60KConnector);
            }
        }

        internal static string CalVerifyDiag_BlueLeadTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_BlueLeadTest);
            }
        }

        internal static string CalVerifyDiag_CalibrationVerification
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_CalibrationVerification);
            }
        }

        internal static string CalVerifyDiag_CalibrationVerificationCannotBePerformed
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_CalibrationVerificationCannotBePerformed);
            }
        }

        internal static string CalVerifyDiag_CalibrationVerificationReportTitle
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_CalibrationVerificationReportTitle);
            }
        }

        internal static string CalVerifyDiag_CalibrationVerificationSetupXofY
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_CalibrationVerificationSetupXofY);
            }
        }

        internal static string CalVerifyDiag_CALVERdotLOG
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_CALVERdotLOG);
            }
        }

        internal static string CalVerifyDiag_ClickOKToBeginTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_ClickOKToBeginTest);
            }
        }

        internal static string CalVerifyDiag_ClipBlackAdapterToHVLead
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_ClipBlackAdapterToHVLead);
            }
        }

        internal static string CalVerifyDiag_ClipBlueLVLeadTo1KResistor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_ClipBlueLVLeadTo1KResistor);
            }
        }

        internal static string CalVerifyDiag_ClipBlueLVLeadTo5KResistor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_ClipBlueLVLeadTo5KResistor);
            }
        }

        internal static string CalVerifyDiag_ClipRedLVLeadTo1pt4MResistor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_ClipRedLVLeadTo1pt4MResistor);
            }
        }

        internal static string CalVerifyDiag_ClipRedLVLeadTo60KResistor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_ClipRedLVLeadTo60KResistor);
            }
        }

        internal static string CalVerifyDiag_CURRCALVdotLOG
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_CURRCALVdotLOG);
            }
        }

        internal static string CalVerifyDiag_CurrentRangeInMilliAmps
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_CurrentRangeInMilliAmps);
            }
        }

        internal static string CalVerifyDiag_DiagnosticResults
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_DiagnosticResults);
            }
        }

        internal static string CalVerifyDiag_DoYouWantToContinue
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_DoYouWantToContinue);
            }
        }

        internal static string CalVerifyDiag_EndOfTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_EndOfTest);
            }
        }

        internal static string CalVerifyDiag_FinalErrorCode
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_FinalErrorCode);
            }
        }

        internal static string CalVerifyDiag_FirmwareVersion
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_FirmwareVersion);
            }
        }

        internal static string CalVerifyDiag_FivePercent
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_FivePercent);
            }
        }

        internal static string CalVerifyDiag_GSTLossTestVolts
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_GSTLossTestVolts);
            }
        }

        internal static string CalVerifyDiag_GSTLossTestWatts
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_GSTLossTestWatts);
            }
        }

        internal static string CalVerifyDiag_GSTWatts
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_GSTWatts);
            }
        }

        internal static string CalVerifyDiag_GuardShieldConnection
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_GuardShieldConnection);
            }
        }

        internal static string CalVerifyDiag_GuardShieldCurrent
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_GuardShieldCurrent);
            }
        }

        internal static string CalVerifyDiag_HoldDownBothSafetySwitches
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_HoldDownBothSafetySwitches);
            }
        }

        internal static string CalVerifyDiag_Limit
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_Limit);
            }
        }

        internal static string CalVerifyDiag_Limits
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_Limits);
            }
        }

        internal static string CalVerifyDiag_M4150CalibrationVerification
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_M4150CalibrationVerification);
            }
        }

        internal static string CalVerifyDiag_M4150SerialNumber
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_M4150SerialNumber);
            }
        }

        internal static string CalVerifyDiag_M4151CalibrationVerification
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_M4151CalibrationVerification);
            }
        }

        internal static string CalVerifyDiag_M4151SerialNumber
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_M4151SerialNumber);
            }
        }

        internal static string CalVerifyDiag_MakeSureBlueLVLeadClippedToBlue1KResistor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_MakeSureBlueLVLeadClippedToBlue1KResistor);
            }
        }

        internal static string CalVerifyDiag_MakeSureBlueLVLeadClippedToBlue5KResistor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_MakeSureBlueLVLeadClippedToBlue5KResistor);
            }
        }

        internal static string CalVerifyDiag_MeasuredCurrent
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_MeasuredCurrent);
            }
        }

        internal static string CalVerifyDiag_MeasuredValue
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_MeasuredValue);
            }
        }

        internal static string CalVerifyDiag_MinusOneToTenMilliWatts
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_MinusOneToTenMilliWatts);
            }
        }

        internal static string CalVerifyDiag_MoveBlackPlugTo60KConnector
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_MoveBlackPlugTo60KConnector);
            }
        }

        internal static string CalVerifyDiag_MoveBlackPlugToBlack1KConnector
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_MoveBlackPlugToBlack1KConnector);
            }
        }

        internal static string CalVerifyDiag_MoveBlackPlugToBlack5KConnector
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_MoveBlackPlugToBlack5KConnector);
            }
        }

        internal static string CalVerifyDiag_MoveLVLeadToRed60KResistor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_MoveLVLeadToRed60KResistor);
            }
        }

        internal static string CalVerifyDiag_NineTestsFiveSetups
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_NineTestsFiveSetups);
            }
        }

        internal static string CalVerifyDiag_NotCompleted
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_NotCompleted);
            }
        }

        internal static string CalVerifyDiag_PctError
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_PctError);
            }
        }

        internal static string CalVerifyDiag_PctErrorResistance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_PctErrorResistance);
            }
        }

        internal static string CalVerifyDiag_PlugHighVoltageCableAndLVLeadsIntoM4100
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_PlugHighVoltageCableAndLVLeadsIntoM4100);
            }
        }

        internal static string CalVerifyDiag_PlusMinusPtZeroFourPct
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_PlusMinusPtZeroFourPct);
            }
        }

        internal static string CalVerifyDiag_PlusMinusZeroPtFivePct
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_PlusMinusZeroPtFivePct);
            }
        }

        internal static string CalVerifyDiag_PowerFactor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_PowerFactor);
            }
        }

        internal static string CalVerifyDiag_PrintCalibrationVerificationCertificate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_PrintCalibrationVerificationCertificate);
            }
        }

        internal static string CalVerifyDiag_Range
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_Range);
            }
        }

        internal static string CalVerifyDiag_Rating
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_Rating);
            }
        }

        internal static string CalVerifyDiag_ReleaseBothSafetySwitches
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_ReleaseBothSafetySwitches);
            }
        }

        internal static string CalVerifyDiag_Resistance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_Resistance);
            }
        }

        internal static string CalVerifyDiag_ResistorInOhms
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_ResistorInOhms);
            }
        }

        internal static string CalVerifyDiag_SelectOKToBegin
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_SelectOKToBegin);
            }
        }

        internal static string CalVerifyDiag_SinTheta
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_SinTheta);
            }
        }

        internal static string CalVerifyDiag_SixTestsFourSetups
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_SixTestsFourSetups);
            }
        }

        internal static string CalVerifyDiag_SoftwareVersion
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_SoftwareVersion);
            }
        }

        internal static string CalVerifyDiag_SpacekV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_SpacekV);
            }
        }

        internal static string CalVerifyDiag_SpacemicroA
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_SpacemicroA);
            }
        }

        internal static string CalVerifyDiag_SpacemW
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_SpacemW);
            }
        }

        internal static string CalVerifyDiag_SpaceW
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_SpaceW);
            }
        }

        internal static string CalVerifyDiag_Test
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_Test);
            }
        }

        internal static string CalVerifyDiag_TestAborted
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_TestAborted);
            }
        }

        internal static string CalVerifyDiag_TestAbortedPossibleSetupProblem
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_TestAbortedPossibleSetupProblem);
            }
        }

        internal static string CalVerifyDiag_TestDate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_TestDate);
            }
        }

        internal static string CalVerifyDiag_TestFailed
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_TestFailed);
            }
        }

        internal static string CalVerifyDiag_TestMode
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_TestMode);
            }
        }

        internal static string CalVerifyDiag_TestTime
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_TestTime);
            }
        }

        internal static string CalVerifyDiag_TestVoltageInkV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_TestVoltageInkV);
            }
        }

        internal static string CalVerifyDiag_ThreePtTwoMicroAmps
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_ThreePtTwoMicroAmps);
            }
        }

        internal static string CalVerifyDiag_UnableToDetermineIfLVLeadsInserted
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_UnableToDetermineIfLVLeadsInserted);
            }
        }

        internal static string CalVerifyDiag_UnableToObtainCalibrationBoardData
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_UnableToObtainCalibrationBoardData);
            }
        }

        internal static string CalVerifyDiag_UnableToObtainCalibrationCoefficients
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_UnableToObtainCalibrationCoefficients);
            }
        }

        internal static string CalVerifyDiag_UnableToUpdateEEPROM
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_UnableToUpdateEEPROM);
            }
        }

        internal static string CalVerifyDiag_UnclipBlackAdapterCableFromHVConductor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_UnclipBlackAdapterCableFromHVConductor);
            }
        }

        internal static string CalVerifyDiag_UnplugHVCableAndLVLeads
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_UnplugHVCableAndLVLeads);
            }
        }

        internal static string CalVerifyDiag_UpdatingM4100SystemEEPROM
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_UpdatingM4100SystemEEPROM);
            }
        }

        internal static string CalVerifyDiag_UserAbortedTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_UserAbortedTest);
            }
        }

        internal static string CalVerifyDiag_VerificationFailedContactObsaro
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_VerificationFailedContactObsaro);
            }
        }

        internal static string CalVerifyDiag_VerificationFailedRecalibrate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_VerificationFailedRecalibrate);
            }
        }

        internal static string CalVerifyDiag_VerificationPassed
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_VerificationPassed);
            }
        }

        internal static string CalVerifyDiag_VerificationPassedButShouldRecalibrate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CalVerifyDiag_VerificationPassedButShouldRecalibrate);
            }
        }

        internal static string CapBank_Analysis_CapacitorID
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBank_Analysis_CapacitorID);
            }
        }

        internal static string CapBank_Analysis_CapBankAnalysis
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBank_Analysis_CapBankAnalysis);
            }
        }

        internal static string CapBank_Analysis_PhasexCapLabel(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.CapBank_Analysis_PhasexCapLabel, new object[] { sArg0 });
        }

        internal static string CapBank_Analysis_PhasexPowerFactorLabel(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.CapBank_Analysis_PhasexPowerFactorLabel, new object[] { sArg0 });
        }

        internal static string CapBank_Analysis_SectionGroupUnit
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBank_Analysis_SectionGroupUnit);
            }
        }

        internal static string CapBank_CapArrangement
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBank_CapArrangement);
            }
        }

        internal static string CapBank_ChangeConfiguration
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBank_ChangeConfiguration);
            }
        }

        internal static string CapBank_Configuration
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBank_Configuration);
            }
        }

        internal static string CapBank_ConnectionType
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBank_ConnectionType);
            }
        }

        internal static string CapBank_DetailsHeader(object oArg0)
        {
            return Keys_SR.GetString(Keys_SR.CapBank_DetailsHeader, new object[] { oArg0 });
        }

        internal static string CapBank_MVAR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBank_MVAR);
            }
        }

        internal static string CapBank_NumGroups
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBank_NumGroups);
            }
        }

        internal static string CapBank_NumSections
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBank_NumSections);
            }
        }

        internal static string CapBank_NumUnits
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBank_NumUnits);
            }
        }

        internal static string CapBankCapacitorNameplate_AddRow
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBankCapacitorNameplate_AddRow);
            }
        }

        internal static string CapBankCapacitorNameplate_CapNeutral
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBankCapacitorNameplate_CapNeutral);
            }
        }

        internal static string CapBankCapacitorNameplate_CapuF
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBankCapacitorNameplate_CapuF);
            }
        }

        internal static string CapBankCapacitorNameplate_ConfirmDelete
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBankCapacitorNameplate_ConfirmDelete);
            }
        }

        internal static string CapBankCapacitorNameplate_DeleteRow
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBankCapacitorNameplate_DeleteRow);
            }
        }

        internal static string CapBankCapacitorNameplate_DuplicateDescription(object oArg0)
        {
            return Keys_SR.GetString(Keys_SR.CapBankCapacitorNameplate_DuplicateDescription, new object[] { oArg0 });
        }

        internal static string CapBankCapacitorNameplate_EmptyCapValue(object oArg0)
        {
            return Keys_SR.GetString(Keys_SR.CapBankCapacitorNameplate_EmptyCapValue, new object[] { oArg0 });
        }

        internal static string CapBankCapacitorNameplate_EmptyDescription(object oArg0)
        {
            return Keys_SR.GetString(Keys_SR.CapBankCapacitorNameplate_EmptyDescription, new object[] { oArg0 });
        }

        internal static string CapBankCapacitorNameplate_FieldMustBeGreaterThanZero(object oArg0)
        {
            return Keys_SR.GetString(Keys_SR.CapBankCapacitorNameplate_FieldMustBeGreaterThanZero, new object[] { oArg0 });
        }

        internal static string CapBankCapacitorNameplate_kVAR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBankCapacitorNameplate_kVAR);
            }
        }

        internal static string CapBankCapacitorNameplate_Mfg
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBankCapacitorNameplate_Mfg);
            }
        }

        internal static string CapBankCapacitorNameplate_NameplateIncomplete
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBankCapacitorNameplate_NameplateIncomplete);
            }
        }

        internal static string CapBankCapacitorNameplate_NoDelete
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBankCapacitorNameplate_NoDelete);
            }
        }

        internal static string CapBankCapacitorNameplate_PF
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBankCapacitorNameplate_PF);
            }
        }

        internal static string CapBankCapacitorNameplate_PhaseCap
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBankCapacitorNameplate_PhaseCap);
            }
        }

        internal static string CapBankCapacitorNameplate_Phases
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBankCapacitorNameplate_Phases);
            }
        }

        internal static string CapBankCapacitorNameplate_PleaseCorrectOrDelete
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBankCapacitorNameplate_PleaseCorrectOrDelete);
            }
        }

        internal static string CapBankCapacitorNameplate_Voltage
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBankCapacitorNameplate_Voltage);
            }
        }

        internal static string CapBankCapacitorNameplate_ZeroCapValue(object oArg0)
        {
            return Keys_SR.GetString(Keys_SR.CapBankCapacitorNameplate_ZeroCapValue, new object[] { oArg0 });
        }

        internal static string CapBankAttenuationChange_Cancel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBankAttenuationChange_Cancel);
            }
        }

        internal static string CapBankAttenuationChange_DeleteResults
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBankAttenuationChange_DeleteResults);
            }
        }

        internal static string CapBankAttenuationChange_KeepResults
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBankAttenuationChange_KeepResults);
            }
        }

        internal static string CapBankAttenuationChange_Message(object oArg0)
        {
            return Keys_SR.GetString(Keys_SR.CapBankAttenuationChange_Message, new object[] { oArg0 });
        }

        internal static string CapBankAttenuationChange_Title
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBankAttenuationChange_Title);
            }
        }

        internal static string CapBankOverall_AddNew
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBankOverall_AddNew);
            }
        }

        internal static string CapBankOverall_All
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBankOverall_All);
            }
        }

        internal static string CapBankOverall_CapacitorIdentification
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBankOverall_CapacitorIdentification);
            }
        }

        internal static string CapBankOverall_CapBankConfiguration
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBankOverall_CapBankConfiguration);
            }
        }

        internal static string CapBankOverall_ChangeAllCapacitorsTitle
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBankOverall_ChangeAllCapacitorsTitle);
            }
        }

        internal static string CapBankOverall_ChangeNeutralCaps(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.CapBankOverall_ChangeNeutralCaps, new object[] { sArg0 });
        }

        internal static string CapBankOverall_ChangeNeutralCapsCorrectionFactors(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.CapBankOverall_ChangeNeutralCapsCorrectionFactors, new object[] { sArg0 });
        }

        internal static string CapBankOverall_ChangeNeutralCapsMaxTestkV(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.CapBankOverall_ChangeNeutralCapsMaxTestkV, new object[] { sArg0 });
        }

        internal static string CapBankOverall_ChangePhaseCaps(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.CapBankOverall_ChangePhaseCaps, new object[] { sArg0 });
        }

        internal static string CapBankOverall_ChangePhaseCapsCorrectionFactors(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.CapBankOverall_ChangePhaseCapsCorrectionFactors, new object[] { sArg0 });
        }

        internal static string CapBankOverall_ChangePhaseCapsMaxTestkV(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.CapBankOverall_ChangePhaseCapsMaxTestkV, new object[] { sArg0 });
        }

        internal static string CapBankOverall_Group
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBankOverall_Group);
            }
        }

        internal static string CapBankOverall_GroupsColon
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBankOverall_GroupsColon);
            }
        }

        internal static string CapBankOverall_GroupTests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBankOverall_GroupTests);
            }
        }

        internal static string CapBankOverall_N
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBankOverall_N);
            }
        }

        internal static string CapBankOverall_NameplateCapacitor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBankOverall_NameplateCapacitor);
            }
        }

        internal static string CapBankOverall_NeutralTests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBankOverall_NeutralTests);
            }
        }

        internal static string CapBankOverall_PctDeltaCapacitance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBankOverall_PctDeltaCapacitance);
            }
        }

        internal static string CapBankOverall_Phase
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBankOverall_Phase);
            }
        }

        internal static string CapBankOverall_PhasesColon
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBankOverall_PhasesColon);
            }
        }

        internal static string CapBankOverall_RunTestValidationError
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBankOverall_RunTestValidationError);
            }
        }

        internal static string CapBankOverall_RunTestValidationError1Row
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBankOverall_RunTestValidationError1Row);
            }
        }

        internal static string CapBankOverall_RunTestValidationErrorNRows
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBankOverall_RunTestValidationErrorNRows);
            }
        }

        internal static string CapBankOverall_Section
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBankOverall_Section);
            }
        }

        internal static string CapBankOverall_SectionsColon
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBankOverall_SectionsColon);
            }
        }

        internal static string CapBankOverall_SelectCurrentAttenuationError
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBankOverall_SelectCurrentAttenuationError);
            }
        }

        internal static string CapBankOverall_Unit
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBankOverall_Unit);
            }
        }

        internal static string CapBankOverall_UnitsColon
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBankOverall_UnitsColon);
            }
        }

        internal static string CapBankOverallAnalysis_BalancingCurrents_DeltaI
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBankOverallAnalysis_BalancingCurrents_DeltaI);
            }
        }

        internal static string CapBankOverallAnalysis_BalancingCurrents_PctDeltaI
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBankOverallAnalysis_BalancingCurrents_PctDeltaI);
            }
        }

        internal static string CapBankOverallAnalysis_BalancingCurrentsBanner
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CapBankOverallAnalysis_BalancingCurrentsBanner);
            }
        }

        internal static string CapBankOverallPhaseBCTabs(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.CapBankOverallPhaseBCTabs, new object[] { sArg0 });
        }

        internal static string CC_CapNameplate_Amps
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CC_CapNameplate_Amps);
            }
        }

        internal static string CC_CapNameplate_Cap
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CC_CapNameplate_Cap);
            }
        }

        internal static string CC_CapNameplate_CapHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CC_CapNameplate_CapHeader);
            }
        }

        internal static string CC_CapNameplate_CapPF
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CC_CapNameplate_CapPF);
            }
        }

        internal static string CC_CapNameplate_Instructions
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CC_CapNameplate_Instructions);
            }
        }

        internal static string CC_CapNameplate_MUHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CC_CapNameplate_MUHeader);
            }
        }

        internal static string CC_CapNameplate_PF
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CC_CapNameplate_PF);
            }
        }

        internal static string CC_CapNameplate_Primary
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CC_CapNameplate_Primary);
            }
        }

        internal static string CC_CapNameplate_R1
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CC_CapNameplate_R1);
            }
        }

        internal static string CC_CapNameplate_R2
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CC_CapNameplate_R2);
            }
        }

        internal static string CC_CapNameplate_R3
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CC_CapNameplate_R3);
            }
        }

        internal static string CC_CapNameplate_R4
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CC_CapNameplate_R4);
            }
        }

        internal static string CC_CapNameplate_R5
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CC_CapNameplate_R5);
            }
        }

        internal static string CC_CapNameplate_R6
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CC_CapNameplate_R6);
            }
        }

        internal static string CC_CapNameplate_R7
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CC_CapNameplate_R7);
            }
        }

        internal static string CC_CapNameplate_R8
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CC_CapNameplate_R8);
            }
        }

        internal static string CC_CapNameplate_Secondary
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CC_CapNameplate_Secondary);
            }
        }

        internal static string CC_CapNameplate_Type
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CC_CapNameplate_Type);
            }
        }

        internal static string CC_CapNameplate_Volts
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CC_CapNameplate_Volts);
            }
        }

        internal static string CCNameplate_ChangeConfiguration
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CCNameplate_ChangeConfiguration);
            }
        }

        internal static string CCOverall_AltHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CCOverall_AltHeader);
            }
        }

        internal static string CCOverall_Instructions
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CCOverall_Instructions);
            }
        }

        internal static string CCOverall_PorcUnits
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CCOverall_PorcUnits);
            }
        }

        internal static string CCOverall_SupHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CCOverall_SupHeader);
            }
        }

        internal static string CheckFolder_Error
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CheckFolder_Error);
            }
        }

        internal static string CheckFolder_NoSave
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CheckFolder_NoSave);
            }
        }

        internal static string CheckFolder_NotThere
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CheckFolder_NotThere);
            }
        }

        internal static string Common_EnergizeHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Common_EnergizeHeader);
            }
        }

        internal static string Common_HV1Header
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Common_HV1Header);
            }
        }

        internal static string Common_HV2Header
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Common_HV2Header);
            }
        }

        internal static string Common_LV1Header
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Common_LV1Header);
            }
        }

        internal static string Common_LV2Header
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Common_LV2Header);
            }
        }

        internal static string Common_LV3Header
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Common_LV3Header);
            }
        }

        internal static string Common_LVNHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Common_LVNHeader);
            }
        }

        internal static string Common_M1Header
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Common_M1Header);
            }
        }

        internal static string Common_M2Header
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Common_M2Header);
            }
        }

        internal static string Common_M3Header
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Common_M3Header);
            }
        }

        internal static string Common_MeasureHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Common_MeasureHeader);
            }
        }

        internal static string Common_MGHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Common_MGHeader);
            }
        }

        internal static string Common_NA
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Common_NA);
            }
        }

        internal static string Common_NameplateConfigurationNotSet
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Common_NameplateConfigurationNotSet);
            }
        }

        internal static string Common_Phase(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.Common_Phase, new object[] { sArg0 });
        }

        internal static string Common_ResultsHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Common_ResultsHeader);
            }
        }

        internal static string Common_SetupHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Common_SetupHeader);
            }
        }

        internal static string Common_TestkV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Common_TestkV);
            }
        }

        internal static string Common_TestV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Common_TestV);
            }
        }

        internal static string CompListDiag_CardName
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CompListDiag_CardName);
            }
        }

        internal static string CompListDiag_ComponentsList
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CompListDiag_ComponentsList);
            }
        }

        internal static string CompListDiag_Date
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CompListDiag_Date);
            }
        }

        internal static string CompListDiag_PartNumber
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CompListDiag_PartNumber);
            }
        }

        internal static string CompListDiag_Revision
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CompListDiag_Revision);
            }
        }

        internal static string CompListDiag_SerialNumber
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CompListDiag_SerialNumber);
            }
        }

        internal static string CompListDiag_Slot
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CompListDiag_Slot);
            }
        }

        internal static string CompListDiag_Technician
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CompListDiag_Technician);
            }
        }

        internal static string COMSG_CALL_OBSARO
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.COMSG_CALL_OBSARO);
            }
        }

        internal static string COMSG_CHECK_AC_REDUCE_V_OR_I
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.COMSG_CHECK_AC_REDUCE_V_OR_I);
            }
        }

        internal static string COMSG_CHECK_CABLES
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.COMSG_CHECK_CABLES);
            }
        }

        internal static string COMSG_CHECK_EMERGENCY_SWITCH
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.COMSG_CHECK_EMERGENCY_SWITCH);
            }
        }

        internal static string COMSG_CHECK_ENVIRONMENT_SENSOR_CONNECTION
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.COMSG_CHECK_ENVIRONMENT_SENSOR_CONNECTION);
            }
        }

        internal static string COMSG_CHECK_GROUND
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.COMSG_CHECK_GROUND);
            }
        }

        internal static string COMSG_CHECK_HV_CABLES
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.COMSG_CHECK_HV_CABLES);
            }
        }

        internal static string COMSG_CHECK_LID
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.COMSG_CHECK_LID);
            }
        }

        internal static string COMSG_CHECK_LTC
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.COMSG_CHECK_LTC);
            }
        }

        internal static string COMSG_CHECK_LV_CABLES
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.COMSG_CHECK_LV_CABLES);
            }
        }

        internal static string COMSG_CHECK_SAFETY1
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.COMSG_CHECK_SAFETY1);
            }
        }

        internal static string COMSG_CHECK_SAFETY2
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.COMSG_CHECK_SAFETY2);
            }
        }

        internal static string COMSG_CHECK_SOURCE_CABLES
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.COMSG_CHECK_SOURCE_CABLES);
            }
        }

        internal static string COMSG_CHECK_STROBE
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.COMSG_CHECK_STROBE);
            }
        }

        internal static string COMSG_CHECK_TEST_PARAMETERS
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.COMSG_CHECK_TEST_PARAMETERS);
            }
        }

        internal static string COMSG_CPLD_SAFEMODE_LOW_RANGE
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.COMSG_CPLD_SAFEMODE_LOW_RANGE);
            }
        }

        internal static string COMSG_DC_TEST_FAIL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.COMSG_DC_TEST_FAIL);
            }
        }

        internal static string COMSG_FAULT_IN_SAMPLES
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.COMSG_FAULT_IN_SAMPLES);
            }
        }

        internal static string COMSG_INTERNAL_ERROR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.COMSG_INTERNAL_ERROR);
            }
        }

        internal static string COMSG_LSYNC_FAILED
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.COMSG_LSYNC_FAILED);
            }
        }

        internal static string COMSG_NAK_ERROR_FMT
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.COMSG_NAK_ERROR_FMT);
            }
        }

        internal static string COMSG_PERSISTS_CALL_OBSARO
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.COMSG_PERSISTS_CALL_OBSARO);
            }
        }

        internal static string COMSG_POWER_CYCLE_RETRY
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.COMSG_POWER_CYCLE_RETRY);
            }
        }

        internal static string COMSG_POWER_CYCLE_RETRY_AFTER_COOLDOWN
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.COMSG_POWER_CYCLE_RETRY_AFTER_COOLDOWN);
            }
        }

        internal static string COMSG_POWER_SUPPLY
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.COMSG_POWER_SUPPLY);
            }
        }

        internal static string COMSG_PRESS_SAFETY1
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.COMSG_PRESS_SAFETY1);
            }
        }

        internal static string COMSG_PRESS_SAFETY2
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.COMSG_PRESS_SAFETY2);
            }
        }

        internal static string COMSG_PROBLEM_DETECTED
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.COMSG_PROBLEM_DETECTED);
            }
        }

        internal static string COMSG_RELAY_PROBLEM
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.COMSG_RELAY_PROBLEM);
            }
        }

        internal static string COMSG_REPEAT_CALL_OBSARO
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.COMSG_REPEAT_CALL_OBSARO);
            }
        }

        internal static string COMSG_RESTART
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.COMSG_RESTART);
            }
        }

        internal static string COMSG_RETRY_RESTART
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.COMSG_RETRY_RESTART);
            }
        }

        internal static string COMSG_TRY_HIGHER_CURRENT
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.COMSG_TRY_HIGHER_CURRENT);
            }
        }

        internal static string COMSG_TRY_HIGHER_VOLTAGE
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.COMSG_TRY_HIGHER_VOLTAGE);
            }
        }

        internal static string COMSG_TRY_LOWER_CURRENT
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.COMSG_TRY_LOWER_CURRENT);
            }
        }

        internal static string COMSG_TRY_LOWER_VOLTAGE
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.COMSG_TRY_LOWER_VOLTAGE);
            }
        }

        internal static string COMSG_TRY_LOWER_VOLTAGE_AC50
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.COMSG_TRY_LOWER_VOLTAGE_AC50);
            }
        }

        internal static string COMSG_TRY_STEPS
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.COMSG_TRY_STEPS);
            }
        }

        internal static string COMSG_UNABLE_TO_STABILIZE_MEASUREMENTS
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.COMSG_UNABLE_TO_STABILIZE_MEASUREMENTS);
            }
        }

        internal static string ConfirmTest_Message
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ConfirmTest_Message);
            }
        }

        internal static string ConfirmTest_WarningCaption
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ConfirmTest_WarningCaption);
            }
        }

        internal static string CorrectionSetupDlg_Banner
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CorrectionSetupDlg_Banner);
            }
        }

        internal static string CorrectionSetupDlg_CopyCorrection
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CorrectionSetupDlg_CopyCorrection);
            }
        }

        internal static string CorrectionSetupDlg_Instructions1
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CorrectionSetupDlg_Instructions1);
            }
        }

        internal static string CorrectionSetupDlg_Instructions2
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CorrectionSetupDlg_Instructions2);
            }
        }

        internal static string CorrectionSetupDlg_Instructions3
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CorrectionSetupDlg_Instructions3);
            }
        }

        internal static string CorrectionSetupDlg_RunTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CorrectionSetupDlg_RunTest);
            }
        }

        internal static string CorrectionSetupDlg_SelectCorrection
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CorrectionSetupDlg_SelectCorrection);
            }
        }

        internal static string CorrectionSetupDlg_TestNumber
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.CorrectionSetupDlg_TestNumber);
            }
        }

        internal static string Diagnostic_AnotherDiagnosticInProgress
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Diagnostic_AnotherDiagnosticInProgress);
            }
        }

        internal static string Diagnostic_ClickOnRunTest(object oArg0)
        {
            return Keys_SR.GetString(Keys_SR.Diagnostic_ClickOnRunTest, new object[] { oArg0 });
        }

        internal static string Diagnostic_DepressTheSafetySwitches
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Diagnostic_DepressTheSafetySwitches);
            }
        }

        internal static string Diagnostic_DepressTheSafetySwitchesThenPressOK
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Diagnostic_DepressTheSafetySwitchesThenPressOK);
            }
        }

        internal static string Diagnostic_DiagnosticCompleted(object oArg0)
        {
            return Keys_SR.GetString(Keys_SR.Diagnostic_DiagnosticCompleted, new object[] { oArg0 });
        }

        internal static string Diagnostic_DiagnosticFailed(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.Diagnostic_DiagnosticFailed, new object[] { sArg0 });
        }

        internal static string Diagnostic_DiagnosticInProgress(object oArg0)
        {
            return Keys_SR.GetString(Keys_SR.Diagnostic_DiagnosticInProgress, new object[] { oArg0 });
        }

        internal static string Diagnostic_InsertGroundCableTryAgain
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Diagnostic_InsertGroundCableTryAgain);
            }
        }

        internal static string Diagnostic_InstrumentIdentification
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Diagnostic_InstrumentIdentification);
            }
        }

        internal static string Diagnostic_M4100AmplifierVersion
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Diagnostic_M4100AmplifierVersion);
            }
        }

        internal static string Diagnostic_M4100FirmwareVersion
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Diagnostic_M4100FirmwareVersion);
            }
        }

        internal static string Diagnostic_M4100SerialNumber
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Diagnostic_M4100SerialNumber);
            }
        }

        internal static string Diagnostic_M7DidNotProvideListOfDiagnostics
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Diagnostic_M7DidNotProvideListOfDiagnostics);
            }
        }

        internal static string Diagnostic_NoSafetySwitchesOrTestLeadsRequired
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Diagnostic_NoSafetySwitchesOrTestLeadsRequired);
            }
        }

        internal static string Diagnostic_PassFail
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Diagnostic_PassFail);
            }
        }

        internal static string Diagnostic_RemoveTestLeads_x_BeforeStartingDiagnostics
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Diagnostic_RemoveTestLeads_x_BeforeStartingDiagnostics);
            }
        }

        internal static string Diagnostic_SafetySwitchesAndOrTestLeadsRequired
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Diagnostic_SafetySwitchesAndOrTestLeadsRequired);
            }
        }

        internal static string Diagnostic_SafetySwitchesMayBeReleased
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Diagnostic_SafetySwitchesMayBeReleased);
            }
        }

        internal static string Diagnostic_TestName
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Diagnostic_TestName);
            }
        }

        internal static string Diagnostic_TheFirstDiagnosticRequiresSafetySwitches
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Diagnostic_TheFirstDiagnosticRequiresSafetySwitches);
            }
        }

        internal static string Diagnostic_TheFirstNDiagnosticsRequireSafetySwitches
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Diagnostic_TheFirstNDiagnosticsRequireSafetySwitches);
            }
        }

        internal static string Diagnostic_TimeEstimate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Diagnostic_TimeEstimate);
            }
        }

        internal static string Diagnostic_TransformerSerialNum
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Diagnostic_TransformerSerialNum);
            }
        }

        internal static string Diagnostic_UnableToDetermineIfTestLeadsWereInserted
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Diagnostic_UnableToDetermineIfTestLeadsWereInserted);
            }
        }

        internal static string Diagnostic_UnableToInitializeTestCableLEDs
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Diagnostic_UnableToInitializeTestCableLEDs);
            }
        }

        internal static string Dispatcher_BackupFailed(string sArg0, string sArg1)
        {
            return Keys_SR.GetString(Keys_SR.Dispatcher_BackupFailed, new object[] { sArg0, sArg1 });
        }

        internal static string Dispatcher_SaveFailedTryAnotherFolder(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.Dispatcher_SaveFailedTryAnotherFolder, new object[] { sArg0 });
        }

        internal static string DtaWeb_UploadExcludedApparatus
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DtaWeb_UploadExcludedApparatus);
            }
        }

        internal static string DtaWeb_UploadFailedApparatus
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DtaWeb_UploadFailedApparatus);
            }
        }

        internal static string DtaWeb_UploadTestsStatus
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DtaWeb_UploadTestsStatus);
            }
        }

        internal static string DtaWeb_UploadUnchangedApparatus
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DtaWeb_UploadUnchangedApparatus);
            }
        }

        internal static string DtaWeb_UploadUpdatedApparatus
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DtaWeb_UploadUpdatedApparatus);
            }
        }

        internal static string EBoardStatus_NA
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.EBoardStatus_NA);
            }
        }

        internal static string EDfrParameterModel_Capacitance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.EDfrParameterModel_Capacitance);
            }
        }

        internal static string EM4kMsg_LowVoltageLeadsConnected
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.EM4kMsg_LowVoltageLeadsConnected);
            }
        }

        internal static string EM4kMsg_PFtestDone
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.EM4kMsg_PFtestDone);
            }
        }

        internal static string EM4kMsg_TestStarting
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.EM4kMsg_TestStarting);
            }
        }

        internal static string EMeatballChoice_DtaWeb
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.EMeatballChoice_DtaWeb);
            }
        }

        internal static string EMeatballChoice_RecentFiles
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.EMeatballChoice_RecentFiles);
            }
        }

        internal static string EMeatballChoice_SFRA
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.EMeatballChoice_SFRA);
            }
        }

        internal static string EnableAutorunFRANK
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.EnableAutorunFRANK);
            }
        }

        internal static string EOhmUnits_MicroOhms
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.EOhmUnits_MicroOhms);
            }
        }

        internal static string Error
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Error);
            }
        }

        internal static string ETapDescription_DETC
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ETapDescription_DETC);
            }
        }

        internal static string ETapDescription_NL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ETapDescription_NL);
            }
        }

        internal static string ETapDescription_OnLine
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ETapDescription_OnLine);
            }
        }

        internal static string ETapDescription_OnLoad
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ETapDescription_OnLoad);
            }
        }

        internal static string EWindingLine_LineToLine
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.EWindingLine_LineToLine);
            }
        }

        internal static string EWindingLine_LineToNeutral
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.EWindingLine_LineToNeutral);
            }
        }

        internal static string ExtRef_2DigitsHenry
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_2DigitsHenry);
            }
        }

        internal static string ExtRef_2DigitsMicroHenry
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_2DigitsMicroHenry);
            }
        }

        internal static string ExtRef_2DigitsPicoF
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_2DigitsPicoF);
            }
        }

        internal static string ExtRef_4DigitsMicroF
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_4DigitsMicroF);
            }
        }

        internal static string ExtRef_5DigitsMegaHenry
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_5DigitsMegaHenry);
            }
        }

        internal static string ExtRef_5DigitsMicroF
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_5DigitsMicroF);
            }
        }

        internal static string ExtRef_CapInd
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_CapInd);
            }
        }

        internal static string ExtRef_ChangingCurrentAttenuationWillClearResults
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_ChangingCurrentAttenuationWillClearResults);
            }
        }

        internal static string ExtRef_ChangingExtRefCapacitanceWillClearResults
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_ChangingExtRefCapacitanceWillClearResults);
            }
        }

        internal static string ExtRef_ChangingExtRefPowerFactorWillClearResults
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_ChangingExtRefPowerFactorWillClearResults);
            }
        }

        internal static string ExtRef_ChangingExtRefResistanceWillClearResults
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_ChangingExtRefResistanceWillClearResults);
            }
        }

        internal static string ExtRef_ChangingExtRefTypeWillClearResults
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_ChangingExtRefTypeWillClearResults);
            }
        }

        internal static string ExtRef_ChangingMaxTestkVWillClearResults
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_ChangingMaxTestkVWillClearResults);
            }
        }

        internal static string ExtRef_ChangingTestModesWillClearResults
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_ChangingTestModesWillClearResults);
            }
        }

        internal static string ExtRef_CorrDDF
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_CorrDDF);
            }
        }

        internal static string ExtRef_CorrMWVAR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_CorrMWVAR);
            }
        }

        internal static string ExtRef_CorrPercentDDF
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_CorrPercentDDF);
            }
        }

        internal static string ExtRef_CorrPercentPF
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_CorrPercentPF);
            }
        }

        internal static string ExtRef_CorrPF
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_CorrPF);
            }
        }

        internal static string ExtRef_CurrentAttenuation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_CurrentAttenuation);
            }
        }

        internal static string ExtRef_ExternalReferenceTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_ExternalReferenceTest);
            }
        }

        internal static string ExtRef_LossFactor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_LossFactor);
            }
        }

        internal static string ExtRef_LossFactorUnits
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_LossFactorUnits);
            }
        }

        internal static string ExtRef_MaxTestkV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_MaxTestkV);
            }
        }

        internal static string ExtRef_MeasDDF
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_MeasDDF);
            }
        }

        internal static string ExtRef_MeasMWVAR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_MeasMWVAR);
            }
        }

        internal static string ExtRef_MeasPercentDDF
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_MeasPercentDDF);
            }
        }

        internal static string ExtRef_MeasPercentPF
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_MeasPercentPF);
            }
        }

        internal static string ExtRef_MeasPF
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_MeasPF);
            }
        }

        internal static string ExtRef_MilliAmps
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_MilliAmps);
            }
        }

        internal static string ExtRef_Ohms
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_Ohms);
            }
        }

        internal static string ExtRef_PercentPF
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_PercentPF);
            }
        }

        internal static string ExtRef_PercentPFCorr
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_PercentPFCorr);
            }
        }

        internal static string ExtRef_PercentPFMeas
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_PercentPFMeas);
            }
        }

        internal static string ExtRef_pF
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_pF);
            }
        }

        internal static string ExtRef_ReferenceType
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_ReferenceType);
            }
        }

        internal static string ExtRef_RemoveHighVoltageConnection
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_RemoveHighVoltageConnection);
            }
        }

        internal static string ExtRef_ResCap
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_ResCap);
            }
        }

        internal static string ExtRef_Results
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_Results);
            }
        }

        internal static string ExtRef_ReversePowerSource
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_ReversePowerSource);
            }
        }

        internal static string ExtRef_RowNumber
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_RowNumber);
            }
        }

        internal static string ExtRef_TestCannotRunBecauseOfMissingValues
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_TestCannotRunBecauseOfMissingValues);
            }
        }

        internal static string ExtRef_TestID
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_TestID);
            }
        }

        internal static string ExtRef_TestMode
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_TestMode);
            }
        }

        internal static string ExtRef_TestType
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_TestType);
            }
        }

        internal static string ExtRef_Watts
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ExtRef_Watts);
            }
        }

        internal static string F2Dialog_Cancel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.F2Dialog_Cancel);
            }
        }

        internal static string F2Dialog_DifferentGroupsSelected
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.F2Dialog_DifferentGroupsSelected);
            }
        }

        internal static string F2Dialog_EnterRange
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.F2Dialog_EnterRange);
            }
        }

        internal static string F2Dialog_EnterSingleRow
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.F2Dialog_EnterSingleRow);
            }
        }

        internal static string F2Dialog_GimmeData
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.F2Dialog_GimmeData);
            }
        }

        internal static string F2Dialog_InValidSelection
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.F2Dialog_InValidSelection);
            }
        }

        internal static string F2Dialog_NotANumber
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.F2Dialog_NotANumber);
            }
        }

        internal static string F2Dialog_OutOfRange
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.F2Dialog_OutOfRange);
            }
        }

        internal static string F2Dialog_Range
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.F2Dialog_Range);
            }
        }

        internal static string F2Dialog_RangeExample
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.F2Dialog_RangeExample);
            }
        }

        internal static string F2Dialog_Run
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.F2Dialog_Run);
            }
        }

        internal static string F2Dialog_SelectedRangeCrossesGroups
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.F2Dialog_SelectedRangeCrossesGroups);
            }
        }

        internal static string F2Dialog_Sequence
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.F2Dialog_Sequence);
            }
        }

        internal static string F2Dialog_SequenceExample
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.F2Dialog_SequenceExample);
            }
        }

        internal static string F2Dialog_SingleRow
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.F2Dialog_SingleRow);
            }
        }

        internal static string F2Dialog_SingleRowExample
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.F2Dialog_SingleRowExample);
            }
        }

        internal static string F2Dialog_Title
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.F2Dialog_Title);
            }
        }

        internal static string F2Dialog_TooManyRows
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.F2Dialog_TooManyRows);
            }
        }

        internal static string FileBrowser_Apparatus
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FileBrowser_Apparatus);
            }
        }

        internal static string FileBrowser_CCT
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FileBrowser_CCT);
            }
        }

        internal static string FileBrowser_DefaultFileName
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FileBrowser_DefaultFileName);
            }
        }

        internal static string FileBrowser_DTAVersion
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FileBrowser_DTAVersion);
            }
        }

        internal static string FileBrowser_Modified
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FileBrowser_Modified);
            }
        }

        internal static string FileBrowser_NewPlanTitle
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FileBrowser_NewPlanTitle);
            }
        }

        internal static string FileBrowser_SerialNumber
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FileBrowser_SerialNumber);
            }
        }

        internal static string FileBrowser_TestDate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FileBrowser_TestDate);
            }
        }

        internal static string FileBrowser_Tests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FileBrowser_Tests);
            }
        }

        internal static string FileBrowser_TestSessions
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FileBrowser_TestSessions);
            }
        }

        internal static string FileRecoveryDlg_DateTimeJoiner
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FileRecoveryDlg_DateTimeJoiner);
            }
        }

        internal static string FileRecoveryDlg_DontUseRecoveredFile
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FileRecoveryDlg_DontUseRecoveredFile);
            }
        }

        internal static string FileRecoveryDlg_MsgLine1
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FileRecoveryDlg_MsgLine1);
            }
        }

        internal static string FileRecoveryDlg_MsgLine2
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FileRecoveryDlg_MsgLine2);
            }
        }

        internal static string FileRecoveryDlg_MsgLine3
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FileRecoveryDlg_MsgLine3);
            }
        }

        internal static string FileRecoveryDlg_MsgLine4
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FileRecoveryDlg_MsgLine4);
            }
        }

        internal static string FileRecoveryDlg_Title
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FileRecoveryDlg_Title);
            }
        }

        internal static string FileRecoveryDlg_UseRecoveredFile
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FileRecoveryDlg_UseRecoveredFile);
            }
        }

        internal static string FileTabRepl_Browse_Wrap
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FileTabRepl_Browse_Wrap);
            }
        }

        internal static string FileTabReplBtn_New
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FileTabReplBtn_New);
            }
        }

        internal static string FileTabReplBtn_Open
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FileTabReplBtn_Open);
            }
        }

        internal static string FileType_Clipboard
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FileType_Clipboard);
            }
        }

        internal static string FileType_Competitor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FileType_Competitor);
            }
        }

        internal static string FileType_Dta6
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FileType_Dta6);
            }
        }

        internal static string FileType_DtaLegacy
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FileType_DtaLegacy);
            }
        }

        internal static string FileType_SFRA6
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FileType_SFRA6);
            }
        }

        internal static string FileType_SFRALegacy
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FileType_SFRALegacy);
            }
        }

        internal static string FldRecalDiag_AmplifierVersion
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FldRecalDiag_AmplifierVersion);
            }
        }

        internal static string FldRecalDiag_CURRFCALdotLOG
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FldRecalDiag_CURRFCALdotLOG);
            }
        }

        internal static string FldRecalDiag_ExceedsErrorLimits
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FldRecalDiag_ExceedsErrorLimits);
            }
        }

        internal static string FldRecalDiag_FIELDCALdotLOG
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FldRecalDiag_FIELDCALdotLOG);
            }
        }

        internal static string FldRecalDiag_FieldRecalFailedContactObsaro
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FldRecalDiag_FieldRecalFailedContactObsaro);
            }
        }

        internal static string FldRecalDiag_FieldRecalibration
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FldRecalDiag_FieldRecalibration);
            }
        }

        internal static string FldRecalDiag_FieldRecalibrationCannotBePerformed
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FldRecalDiag_FieldRecalibrationCannotBePerformed);
            }
        }

        internal static string FldRecalDiag_FieldRecalibrationCompleted
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FldRecalDiag_FieldRecalibrationCompleted);
            }
        }

        internal static string FldRecalDiag_FieldRecalibrationNotCompleted
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FldRecalDiag_FieldRecalibrationNotCompleted);
            }
        }

        internal static string FldRecalDiag_LimitsAfterRecalibration
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FldRecalDiag_LimitsAfterRecalibration);
            }
        }

        internal static string FldRecalDiag_M4150FieldRecalibration
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FldRecalDiag_M4150FieldRecalibration);
            }
        }

        internal static string FldRecalDiag_M4151FieldRecalibration
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FldRecalDiag_M4151FieldRecalibration);
            }
        }

        internal static string FldRecalDiag_MeasurementIsUnstable
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FldRecalDiag_MeasurementIsUnstable);
            }
        }

        internal static string FldRecalDiag_OutsideCalibrationLimits
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FldRecalDiag_OutsideCalibrationLimits);
            }
        }

        internal static string FldRecalDiag_PctErrorAfterRecalibration
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FldRecalDiag_PctErrorAfterRecalibration);
            }
        }

        internal static string FldRecalDiag_PctErrorResistanceDifference
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FldRecalDiag_PctErrorResistanceDifference);
            }
        }

        internal static string FldRecalDiag_PrintRecalibrationReport
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FldRecalDiag_PrintRecalibrationReport);
            }
        }

        internal static string FldRecalDiag_RangeMeasurementUnstable
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FldRecalDiag_RangeMeasurementUnstable);
            }
        }

        internal static string FldRecalDiag_RecalibrationReportTitle
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FldRecalDiag_RecalibrationReportTitle);
            }
        }

        internal static string FldRecalDiag_RecalibrationSetupXofY
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FldRecalDiag_RecalibrationSetupXofY);
            }
        }

        internal static string FldRecalDiag_SevenTestsThreeSetups
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FldRecalDiag_SevenTestsThreeSetups);
            }
        }

        internal static string FldRecalDiag_SinThetaDifference
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FldRecalDiag_SinThetaDifference);
            }
        }

        internal static string FldRecalDiag_ThreeTestsOneSetup
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FldRecalDiag_ThreeTestsOneSetup);
            }
        }

        internal static string FldRecalDiag_UnableToAdjustCalibrationCoefficients
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FldRecalDiag_UnableToAdjustCalibrationCoefficients);
            }
        }

        internal static string GeneralMsg_CCTDesignation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.GeneralMsg_CCTDesignation);
            }
        }

        internal static string GeneralMsg_ConfirmNewPlanSaveMsg
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.GeneralMsg_ConfirmNewPlanSaveMsg);
            }
        }

        internal static string GeneralMsg_DeleteSelectedTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.GeneralMsg_DeleteSelectedTest);
            }
        }

        internal static string GeneralMsg_DeleteTestRow
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.GeneralMsg_DeleteTestRow);
            }
        }

        internal static string GeneralMsg_DeleteTestRowsXtoY
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.GeneralMsg_DeleteTestRowsXtoY);
            }
        }

        internal static string GeneralMsg_DeleteTitle
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.GeneralMsg_DeleteTitle);
            }
        }

        internal static string GeneralMsg_DtaFilesFilter
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.GeneralMsg_DtaFilesFilter);
            }
        }

        internal static string GeneralMsg_FileExistsReplace(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.GeneralMsg_FileExistsReplace, new object[] { sArg0 });
        }

        internal static string GeneralMsg_NeedBothFieldsToSave
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.GeneralMsg_NeedBothFieldsToSave);
            }
        }

        internal static string GeneralMsg_NeedFieldToSave
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.GeneralMsg_NeedFieldToSave);
            }
        }

        internal static string GeneralMsg_NoTapsConfirmation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.GeneralMsg_NoTapsConfirmation);
            }
        }

        internal static string GeneralMsg_SaveTestPlanTitle
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.GeneralMsg_SaveTestPlanTitle);
            }
        }

        internal static string GeneralMsg_SerialNumber
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.GeneralMsg_SerialNumber);
            }
        }

        internal static string GeneralMsg_SFRAFilesFilter
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.GeneralMsg_SFRAFilesFilter);
            }
        }

        internal static string GeneralMsg_SpecialId
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.GeneralMsg_SpecialId);
            }
        }

        internal static string GetTapChangerPosition_GroupByPhases
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.GetTapChangerPosition_GroupByPhases);
            }
        }

        internal static string HintButton_Run
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.HintButton_Run);
            }
        }

        internal static string HiPotVac_Banner
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.HiPotVac_Banner);
            }
        }

        internal static string HiPotVac_For
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.HiPotVac_For);
            }
        }

        internal static string HiPotVac_KV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.HiPotVac_KV);
            }
        }

        internal static string HiPotVac_Mfg
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.HiPotVac_Mfg);
            }
        }

        internal static string HiPotVac_Minutes
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.HiPotVac_Minutes);
            }
        }

        internal static string HiPotVac_Phase
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.HiPotVac_Phase);
            }
        }

        internal static string HiPotVac_SerialNumber
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.HiPotVac_SerialNumber);
            }
        }

        internal static string HiPotVac_TestDone
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.HiPotVac_TestDone);
            }
        }

        internal static string HiPotVac_uAmps
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.HiPotVac_uAmps);
            }
        }

        internal static string IEX_DeselectTheDuplicatePhasesOrChangeTestLeads
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.IEX_DeselectTheDuplicatePhasesOrChangeTestLeads);
            }
        }

        internal static string IEX_PhaseX
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.IEX_PhaseX);
            }
        }

        internal static string IEX_PhaseXandPhaseY
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.IEX_PhaseXandPhaseY);
            }
        }

        internal static string IEX_PhaseXandPhaseYandPhaseZ
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.IEX_PhaseXandPhaseYandPhaseZ);
            }
        }

        internal static string IEX_YouveSelectedTheSameTestLeads
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.IEX_YouveSelectedTheSameTestLeads);
            }
        }

        internal static string InstM4000_Available
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InstM4000_Available);
            }
        }

        internal static string InstM4000_Channel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InstM4000_Channel);
            }
        }

        internal static string InstM4000_DoBluetooth
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InstM4000_DoBluetooth);
            }
        }

        internal static string InstM4000_DoLan
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InstM4000_DoLan);
            }
        }

        internal static string InstM4000_DoSerial
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InstM4000_DoSerial);
            }
        }

        internal static string InstM4000_DoSpecificSerial
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InstM4000_DoSpecificSerial);
            }
        }

        internal static string InstM4000_DoUSB
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InstM4000_DoUSB);
            }
        }

        internal static string InstM4000_FactoryCalibrationDate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InstM4000_FactoryCalibrationDate);
            }
        }

        internal static string InstM4000_FactoryRecalibrationDueDate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InstM4000_FactoryRecalibrationDueDate);
            }
        }

        internal static string InstM4000_Fail
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InstM4000_Fail);
            }
        }

        internal static string InstM4000_FailPOST
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InstM4000_FailPOST);
            }
        }

        internal static string InstM4000_FieldCalibrationDate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InstM4000_FieldCalibrationDate);
            }
        }

        internal static string InstM4000_Firmware
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InstM4000_Firmware);
            }
        }

        internal static string InstM4000_GBTitle
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InstM4000_GBTitle);
            }
        }

        internal static string InstM4000_Model
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InstM4000_Model);
            }
        }

        internal static string InstM4000_NoInstrumentsIdentified
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InstM4000_NoInstrumentsIdentified);
            }
        }

        internal static string InstM4000_NotAvailable
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InstM4000_NotAvailable);
            }
        }

        internal static string InstM4000_OK
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InstM4000_OK);
            }
        }

        internal static string InstM4000_PowerCycleRequired
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InstM4000_PowerCycleRequired);
            }
        }

        internal static string InstM4000_ResetWarn
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InstM4000_ResetWarn);
            }
        }

        internal static string InstM4000_Search
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InstM4000_Search);
            }
        }

        internal static string InstM4000_SearchingForInstruments
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InstM4000_SearchingForInstruments);
            }
        }

        internal static string InstM4000_SimulateNo
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InstM4000_SimulateNo);
            }
        }

        internal static string InstM4000_SimulateYes
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InstM4000_SimulateYes);
            }
        }

        internal static string InstM4000_SN
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InstM4000_SN);
            }
        }

        internal static string InstM4000_Status
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InstM4000_Status);
            }
        }

        internal static string InstM4000_Testing
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InstM4000_Testing);
            }
        }

        internal static string InstM4000_VerifyBtn
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InstM4000_VerifyBtn);
            }
        }

        internal static string InstrPrefs_Instrument
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InstrPrefs_Instrument);
            }
        }

        internal static string InstrPrefs_InstrumentFilter
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InstrPrefs_InstrumentFilter);
            }
        }

        internal static string InstrPrefs_LogarithmicScaling
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InstrPrefs_LogarithmicScaling);
            }
        }

        internal static string InstrPrefs_M5500Only
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InstrPrefs_M5500Only);
            }
        }

        internal static string InstrPrefs_NumberOfTestPoints
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InstrPrefs_NumberOfTestPoints);
            }
        }

        internal static string InstrPrefs_ReverseSweep
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InstrPrefs_ReverseSweep);
            }
        }

        internal static string InstrPrefs_TestPointsRangeDefault
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InstrPrefs_TestPointsRangeDefault);
            }
        }

        internal static string InstrPrefs_UseInstrumentDefaultFrequencies
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InstrPrefs_UseInstrumentDefaultFrequencies);
            }
        }

        internal static string InstrumentTab_Available
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InstrumentTab_Available);
            }
        }

        internal static string InstrumentTab_UpdateFirmware
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InstrumentTab_UpdateFirmware);
            }
        }

        internal static string InsulationResistance_Connections
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InsulationResistance_Connections);
            }
        }

        internal static string InsulationResistance_CorrFactor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InsulationResistance_CorrFactor);
            }
        }

        internal static string InsulationResistance_Energize
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InsulationResistance_Energize);
            }
        }

        internal static string InsulationResistance_Ground
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InsulationResistance_Ground);
            }
        }

        internal static string InsulationResistance_Insulation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InsulationResistance_Insulation);
            }
        }

        internal static string InsulationResistance_InsulationResistance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InsulationResistance_InsulationResistance);
            }
        }

        internal static string InsulationResistance_Manufacturer
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InsulationResistance_Manufacturer);
            }
        }

        internal static string InsulationResistance_Meg
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InsulationResistance_Meg);
            }
        }

        internal static string InsulationResistance_Meg20C
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InsulationResistance_Meg20C);
            }
        }

        internal static string InsulationResistance_Model
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InsulationResistance_Model);
            }
        }

        internal static string InsulationResistance_Notes
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InsulationResistance_Notes);
            }
        }

        internal static string InsulationResistance_Rating
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InsulationResistance_Rating);
            }
        }

        internal static string InsulationResistance_Rotor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InsulationResistance_Rotor);
            }
        }

        internal static string InsulationResistance_RowNum
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InsulationResistance_RowNum);
            }
        }

        internal static string InsulationResistance_SerialNumber
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InsulationResistance_SerialNumber);
            }
        }

        internal static string InsulationResistance_TestData
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InsulationResistance_TestData);
            }
        }

        internal static string InsulationResistance_Tester
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InsulationResistance_Tester);
            }
        }

        internal static string InsulationResistance_TestInstrument
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InsulationResistance_TestInstrument);
            }
        }

        internal static string InsulationResistance_TestkV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InsulationResistance_TestkV);
            }
        }

        internal static string InsulationResistance_UST
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InsulationResistance_UST);
            }
        }

        internal static string InvalidModelSave
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.InvalidModelSave);
            }
        }

        internal static string Kb_NoJavaFound
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Kb_NoJavaFound);
            }
        }

        internal static string Kb_PopupOpinionTitle
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Kb_PopupOpinionTitle);
            }
        }

        internal static string KbReadouts_SubTitle
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.KbReadouts_SubTitle);
            }
        }

        internal static string KbReadouts_Title
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.KbReadouts_Title);
            }
        }

        internal static string License_PrereleaseBuild_Expired
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.License_PrereleaseBuild_Expired);
            }
        }

        internal static string License_PrereleaseBuild_Title
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.License_PrereleaseBuild_Title);
            }
        }

        internal static string LiveTankLayoutDlg_CancelBtn
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.LiveTankLayoutDlg_CancelBtn);
            }
        }

        internal static string LiveTankLayoutDlg_Confirmation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.LiveTankLayoutDlg_Confirmation);
            }
        }

        internal static string LiveTankLayoutDlg_ConfirmationTitle
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.LiveTankLayoutDlg_ConfirmationTitle);
            }
        }

        internal static string LiveTankLayoutDlg_LayoutNumber
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.LiveTankLayoutDlg_LayoutNumber);
            }
        }

        internal static string LiveTankLayoutDlg_SelectLayout
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.LiveTankLayoutDlg_SelectLayout);
            }
        }

        internal static string LiveTankLayoutDlg_Title
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.LiveTankLayoutDlg_Title);
            }
        }

        internal static string LiveTankOverall_CapID
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.LiveTankOverall_CapID);
            }
        }

        internal static string LiveTankOverall_Misc
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.LiveTankOverall_Misc);
            }
        }

        internal static string LiveTankOverall_MiscHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.LiveTankOverall_MiscHeader);
            }
        }

        internal static string LoggingPanel_BtnCancel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.LoggingPanel_BtnCancel);
            }
        }

        internal static string LoggingPanel_BtnGetLogs
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.LoggingPanel_BtnGetLogs);
            }
        }

        internal static string LoggingPanel_BtnPurgeLogs
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.LoggingPanel_BtnPurgeLogs);
            }
        }

        internal static string LoggingPanel_BtnSendLogs
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.LoggingPanel_BtnSendLogs);
            }
        }

        internal static string LoggingPanel_CollectingDTAFilesError
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.LoggingPanel_CollectingDTAFilesError);
            }
        }

        internal static string LoggingPanel_CollectingFilesErrorCaption
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.LoggingPanel_CollectingFilesErrorCaption);
            }
        }

        internal static string LoggingPanel_Company
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.LoggingPanel_Company);
            }
        }

        internal static string LoggingPanel_CompanyNameRequired
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.LoggingPanel_CompanyNameRequired);
            }
        }

        internal static string LoggingPanel_ExecuteFailed(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.LoggingPanel_ExecuteFailed, new object[] { sArg0 });
        }

        internal static string LoggingPanel_GetLogFiles
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.LoggingPanel_GetLogFiles);
            }
        }

        internal static string LoggingPanel_GridHeader_CreateTime
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.LoggingPanel_GridHeader_CreateTime);
            }
        }

        internal static string LoggingPanel_GridHeader_Directory
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.LoggingPanel_GridHeader_Directory);
            }
        }

        internal static string LoggingPanel_GridHeader_Filename
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.LoggingPanel_GridHeader_Filename);
            }
        }

        internal static string LoggingPanel_GridHeader_Length
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.LoggingPanel_GridHeader_Length);
            }
        }

        internal static string LoggingPanel_GridHeader_Sent
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.LoggingPanel_GridHeader_Sent);
            }
        }

        internal static string LoggingPanel_InitiatingLogfileTransfer(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.LoggingPanel_InitiatingLogfileTransfer, new object[] { sArg0 });
        }

        internal static string LoggingPanel_InitiatingLogfileTransferComplete(object oArg0)
        {
            return Keys_SR.GetString(Keys_SR.LoggingPanel_InitiatingLogfileTransferComplete, new object[] { oArg0 });
        }

        internal static string LoggingPanel_InitiatingLogfileTransferFailed(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.LoggingPanel_InitiatingLogfileTransferFailed, new object[] { sArg0 });
        }

        internal static string LoggingPanel_InitiatingLogfileTransferWithLength(string sArg0, object oArg1)
        {
            return Keys_SR.GetString(Keys_SR.LoggingPanel_InitiatingLogfileTransferWithLength, new object[] { sArg0, oArg1 });
        }

        internal static string LoggingPanel_InstrumentConnected(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.LoggingPanel_InstrumentConnected, new object[] { sArg0 });
        }

        internal static string LoggingPanel_InstrumentEthernetRequired
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.LoggingPanel_InstrumentEthernetRequired);
            }
        }

        internal static string LoggingPanel_InstrumentNotConnected
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.LoggingPanel_InstrumentNotConnected);
            }
        }

        internal static string LoggingPanel_LogType_All
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.LoggingPanel_LogType_All);
            }
        }

        internal static string LoggingPanel_LogType_Nak
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.LoggingPanel_LogType_Nak);
            }
        }

        internal static string LoggingPanel_LogType_None
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.LoggingPanel_LogType_None);
            }
        }

        internal static string LoggingPanel_LogType_Recent
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.LoggingPanel_LogType_Recent);
            }
        }

        internal static string LoggingPanel_M7100DownloadFailed(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.LoggingPanel_M7100DownloadFailed, new object[] { sArg0 });
        }

        internal static string LoggingPanel_M7100FailedToConnect(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.LoggingPanel_M7100FailedToConnect, new object[] { sArg0 });
        }

        internal static string LoggingPanel_ObsaroTransfer(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.LoggingPanel_ObsaroTransfer, new object[] { sArg0 });
        }

        internal static string LoggingPanel_PurgingFailed(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.LoggingPanel_PurgingFailed, new object[] { sArg0 });
        }

        internal static string LoggingPanel_RemoveFilesMsg(object oArg0)
        {
            return Keys_SR.GetString(Keys_SR.LoggingPanel_RemoveFilesMsg, new object[] { oArg0 });
        }

        internal static string LoggingPanel_RemoveFilesPurgingCaption
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.LoggingPanel_RemoveFilesPurgingCaption);
            }
        }

        internal static string LoggingPanel_SendingFilesErrorCaption
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.LoggingPanel_SendingFilesErrorCaption);
            }
        }

        internal static string LoggingPanel_SendLogFiles
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.LoggingPanel_SendLogFiles);
            }
        }

        internal static string LoggingPanel_SendM7LogFilesErrMsg(string sArg0, string sArg1)
        {
            return Keys_SR.GetString(Keys_SR.LoggingPanel_SendM7LogFilesErrMsg, new object[] { sArg0, sArg1 });
        }

        internal static string LoggingPanel_SFRAFiles
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.LoggingPanel_SFRAFiles);
            }
        }

        internal static string LoggingPanel_VerifyingConnection(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.LoggingPanel_VerifyingConnection, new object[] { sArg0 });
        }

        internal static string LoggingPanel_VerifyObsaroConnection
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.LoggingPanel_VerifyObsaroConnection);
            }
        }

        internal static string LoggingPanel_VerifyObsaroConnectionFailed
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.LoggingPanel_VerifyObsaroConnectionFailed);
            }
        }

        internal static string LRNameplate_NoTapChangerWarning
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.LRNameplate_NoTapChangerWarning);
            }
        }

        internal static string LRNameplate_OneLRWithoutTapChangerWarning
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.LRNameplate_OneLRWithoutTapChangerWarning);
            }
        }

        internal static string M7100HVSourceMode_DualHV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.M7100HVSourceMode_DualHV);
            }
        }

        internal static string M7100HVSourceMode_SingleHV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.M7100HVSourceMode_SingleHV);
            }
        }

        internal static string M7DiagLogFileViewer_DiagnosticLogFiles
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.M7DiagLogFileViewer_DiagnosticLogFiles);
            }
        }

        internal static string M7DiagLogFileViewer_Done
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.M7DiagLogFileViewer_Done);
            }
        }

        internal static string M7DiagLogFileViewer_LogFilename
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.M7DiagLogFileViewer_LogFilename);
            }
        }

        internal static string M7DiagLogFileViewer_SelectLogFile
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.M7DiagLogFileViewer_SelectLogFile);
            }
        }

        internal static string M7DiagLogFileViewer_Title(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.M7DiagLogFileViewer_Title, new object[] { sArg0 });
        }

        internal static string M7Diagnostics_CannotStartUntilAllLeadsRemovedExceptThese
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.M7Diagnostics_CannotStartUntilAllLeadsRemovedExceptThese);
            }
        }

        internal static string M7Diagnostics_ClickOnRunTest(object oArg0)
        {
            return Keys_SR.GetString(Keys_SR.M7Diagnostics_ClickOnRunTest, new object[] { oArg0 });
        }

        internal static string M7Diagnostics_DiagnosticsStoppedByUser
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.M7Diagnostics_DiagnosticsStoppedByUser);
            }
        }

        internal static string M7Diagnostics_Diags1to10Complete_ClickStopTestToSkipNext2
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.M7Diagnostics_Diags1to10Complete_ClickStopTestToSkipNext2);
            }
        }

        internal static string M7Diagnostics_Fail
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.M7Diagnostics_Fail);
            }
        }

        internal static string M7Diagnostics_FailSafetySwitchesNotEngaged
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.M7Diagnostics_FailSafetySwitchesNotEngaged);
            }
        }

        internal static string M7Diagnostics_InsertTheseCables
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.M7Diagnostics_InsertTheseCables);
            }
        }

        internal static string M7Diagnostics_LogFileRetrievedAndSaved
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.M7Diagnostics_LogFileRetrievedAndSaved);
            }
        }

        internal static string M7Diagnostics_LongRunningTests_ClickStopTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.M7Diagnostics_LongRunningTests_ClickStopTest);
            }
        }

        internal static string M7Diagnostics_M7100DiagnosticTestResults
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.M7Diagnostics_M7100DiagnosticTestResults);
            }
        }

        internal static string M7Diagnostics_M7100FirmwareVersion
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.M7Diagnostics_M7100FirmwareVersion);
            }
        }

        internal static string M7Diagnostics_M7100MustBePowerCycled
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.M7Diagnostics_M7100MustBePowerCycled);
            }
        }

        internal static string M7Diagnostics_M7100SerialNumber
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.M7Diagnostics_M7100SerialNumber);
            }
        }

        internal static string M7Diagnostics_M7Diagnostic
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.M7Diagnostics_M7Diagnostic);
            }
        }

        internal static string M7Diagnostics_M7PerformanceVerification
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.M7Diagnostics_M7PerformanceVerification);
            }
        }

        internal static string M7Diagnostics_M7PerformanceVerificationResults
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.M7Diagnostics_M7PerformanceVerificationResults);
            }
        }

        internal static string M7Diagnostics_Pass
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.M7Diagnostics_Pass);
            }
        }

        internal static string M7Diagnostics_RemoveTheseCables
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.M7Diagnostics_RemoveTheseCables);
            }
        }

        internal static string M7Diagnostics_RetrievingLogFile
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.M7Diagnostics_RetrievingLogFile);
            }
        }

        internal static string M7Diagnostics_StartingTests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.M7Diagnostics_StartingTests);
            }
        }

        internal static string M7Diagnostics_TestInProgress(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.M7Diagnostics_TestInProgress, new object[] { sArg0 });
        }

        internal static string M7Diagnostics_TestNumber(object oArg0)
        {
            return Keys_SR.GetString(Keys_SR.M7Diagnostics_TestNumber, new object[] { oArg0 });
        }

        internal static string M7Diagnostics_TestsCompleted
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.M7Diagnostics_TestsCompleted);
            }
        }

        internal static string M7Diagnostics_These_N_TestsTake_X_MinutesBanner(object oArg0, object oArg1)
        {
            return Keys_SR.GetString(Keys_SR.M7Diagnostics_These_N_TestsTake_X_MinutesBanner, new object[] { oArg0, oArg1 });
        }

        internal static string M7Diagnostics_UnableToCreateLogFile
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.M7Diagnostics_UnableToCreateLogFile);
            }
        }

        internal static string M7Diagnostics_UnableToCreateLogFileFolder
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.M7Diagnostics_UnableToCreateLogFileFolder);
            }
        }

        internal static string M7Diagnostics_UnknownInstrumentSerialNumber
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.M7Diagnostics_UnknownInstrumentSerialNumber);
            }
        }

        internal static string M7Diagnostics_ViewLogFiles
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.M7Diagnostics_ViewLogFiles);
            }
        }

        internal static string Main_RdErr(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.Main_RdErr, new object[] { sArg0 });
        }

        internal static string Main_UnknownFileType(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.Main_UnknownFileType, new object[] { sArg0 });
        }

        internal static string MainTab_Files
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MainTab_Files);
            }
        }

        internal static string MainTab_Nameplate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MainTab_Nameplate);
            }
        }

        internal static string MainTab_Reports
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MainTab_Reports);
            }
        }

        internal static string MainTab_TestPlan
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MainTab_TestPlan);
            }
        }

        internal static string MainTab_TestSumry
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MainTab_TestSumry);
            }
        }

        internal static string MainTabRepl_Files
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MainTabRepl_Files);
            }
        }

        internal static string ManualDataDlg_CapacitancepF
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ManualDataDlg_CapacitancepF);
            }
        }

        internal static string ManualDataDlg_CurrentAmps
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ManualDataDlg_CurrentAmps);
            }
        }

        internal static string ManualDataDlg_ExternalReferenceTestData
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ManualDataDlg_ExternalReferenceTestData);
            }
        }

        internal static string ManualDataDlg_ExtRefBanner
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ManualDataDlg_ExtRefBanner);
            }
        }

        internal static string ManualDataDlg_ImpedanceOhms
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ManualDataDlg_ImpedanceOhms);
            }
        }

        internal static string ManualDataDlg_InductanceH
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ManualDataDlg_InductanceH);
            }
        }

        internal static string ManualDataDlg_LC
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ManualDataDlg_LC);
            }
        }

        internal static string ManualDataDlg_LeakageReactanceTestData
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ManualDataDlg_LeakageReactanceTestData);
            }
        }

        internal static string ManualDataDlg_LRBanner
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ManualDataDlg_LRBanner);
            }
        }

        internal static string ManualDataDlg_mA
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ManualDataDlg_mA);
            }
        }

        internal static string ManualDataDlg_Multiplier
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ManualDataDlg_Multiplier);
            }
        }

        internal static string ManualDataDlg_Normal
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ManualDataDlg_Normal);
            }
        }

        internal static string ManualDataDlg_PFBanner
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ManualDataDlg_PFBanner);
            }
        }

        internal static string ManualDataDlg_Phase
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ManualDataDlg_Phase);
            }
        }

        internal static string ManualDataDlg_PleaseEnterValuesForTheseFields
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ManualDataDlg_PleaseEnterValuesForTheseFields);
            }
        }

        internal static string ManualDataDlg_PowerFactorPct
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ManualDataDlg_PowerFactorPct);
            }
        }

        internal static string ManualDataDlg_PowerFactorTestData
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ManualDataDlg_PowerFactorTestData);
            }
        }

        internal static string ManualDataDlg_ReactanceOhms
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ManualDataDlg_ReactanceOhms);
            }
        }

        internal static string ManualDataDlg_ResistanceOhms
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ManualDataDlg_ResistanceOhms);
            }
        }

        internal static string ManualDataDlg_Reverse
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ManualDataDlg_Reverse);
            }
        }

        internal static string ManualDataDlg_RowNumber
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ManualDataDlg_RowNumber);
            }
        }

        internal static string ManualDataDlg_TestkV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ManualDataDlg_TestkV);
            }
        }

        internal static string ManualDataDlg_VoltageV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ManualDataDlg_VoltageV);
            }
        }

        internal static string ManualDataDlg_Watts
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ManualDataDlg_Watts);
            }
        }

        internal static string ManualDataDlg_WattsW
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ManualDataDlg_WattsW);
            }
        }

        internal static string Meatball_Version(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.Meatball_Version, new object[] { sArg0 });
        }

        internal static string Merge_CandidateGroup(object oArg0, object oArg1)
        {
            return Keys_SR.GetString(Keys_SR.Merge_CandidateGroup, new object[] { oArg0, oArg1 });
        }

        internal static string Merge_MergeButton
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Merge_MergeButton);
            }
        }

        internal static string Merge_MergeCandidates
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Merge_MergeCandidates);
            }
        }

        internal static string Merge_MergeQuestionMark
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Merge_MergeQuestionMark);
            }
        }

        internal static string Merge_MultipleMergeGroups(object oArg0)
        {
            return Keys_SR.GetString(Keys_SR.Merge_MultipleMergeGroups, new object[] { oArg0 });
        }

        internal static string Merge_OneMergeGroup
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Merge_OneMergeGroup);
            }
        }

        internal static string Merge_SkipThisGroupButton
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Merge_SkipThisGroupButton);
            }
        }

        internal static string Merge_Type
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Merge_Type);
            }
        }

        internal static string Nameplate_AddReplaceCloneAllowedInCurrentSession
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Nameplate_AddReplaceCloneAllowedInCurrentSession);
            }
        }

        internal static string NewApparatusDialog_Label
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.NewApparatusDialog_Label);
            }
        }

        internal static string NewApparatusDialog_Title
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.NewApparatusDialog_Title);
            }
        }

        internal static string Notes_Hdr
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Notes_Hdr);
            }
        }

        internal static string NotesDialog_CancelButton
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.NotesDialog_CancelButton);
            }
        }

        internal static string NotesDialog_OKButton
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.NotesDialog_OKButton);
            }
        }

        internal static string Oil_Nameplate_OilVolume
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Oil_Nameplate_OilVolume);
            }
        }

        internal static string PlotExCur_ShowEvenTaps
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PlotExCur_ShowEvenTaps);
            }
        }

        internal static string PlotExCur_ShowOddTaps
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PlotExCur_ShowOddTaps);
            }
        }

        internal static string PlotExCur_Title
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PlotExCur_Title);
            }
        }

        internal static string PlotExCur_Xlabel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PlotExCur_Xlabel);
            }
        }

        internal static string PlotPrefs_ApplyInterferenceCancellation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PlotPrefs_ApplyInterferenceCancellation);
            }
        }

        internal static string PlotPrefs_BackgroundColor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PlotPrefs_BackgroundColor);
            }
        }

        internal static string PlotPrefs_GridLinesColor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PlotPrefs_GridLinesColor);
            }
        }

        internal static string PlotPrefs_LineThickness
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PlotPrefs_LineThickness);
            }
        }

        internal static string PlotPrefs_LiveTraceColor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PlotPrefs_LiveTraceColor);
            }
        }

        internal static string PlotPrefs_SnapCursorToXAxis
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PlotPrefs_SnapCursorToXAxis);
            }
        }

        internal static string PlotWR_Title
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PlotWR_Title);
            }
        }

        internal static string PrefGen_CommunicationLogging
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefGen_CommunicationLogging);
            }
        }

        internal static string PrefGen_DefaultNotesFontSize
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefGen_DefaultNotesFontSize);
            }
        }

        internal static string PrefGen_FontSize
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefGen_FontSize);
            }
        }

        internal static string PrefGen_Language
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefGen_Language);
            }
        }

        internal static string PrefGen_LanguageDialogStartup
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefGen_LanguageDialogStartup);
            }
        }

        internal static string PrefGen_LanguageFootnote(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.PrefGen_LanguageFootnote, new object[] { sArg0 });
        }

        internal static string PrefGen_Logging
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefGen_Logging);
            }
        }

        internal static string PrefGen_LoggingFootnote(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.PrefGen_LoggingFootnote, new object[] { sArg0 });
        }

        internal static string PrefGen_SelectLanguage
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefGen_SelectLanguage);
            }
        }

        internal static string PrefGen_ShowFunctionSelector
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefGen_ShowFunctionSelector);
            }
        }

        internal static string PrefGen_WhenApplicationStarts
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefGen_WhenApplicationStarts);
            }
        }

        internal static string PrefsConfig_AskTesterName
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsConfig_AskTesterName);
            }
        }

        internal static string PrefsConfig_AutoSave
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsConfig_AutoSave);
            }
        }

        internal static string PrefsConfig_AutosaveAfterTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsConfig_AutosaveAfterTest);
            }
        }

        internal static string PrefsConfig_AutosaveFolder
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsConfig_AutosaveFolder);
            }
        }

        internal static string PrefsConfig_AutosaveFolder_TT(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.PrefsConfig_AutosaveFolder_TT, new object[] { sArg0 });
        }

        internal static string PrefsConfig_BrowseFolder
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsConfig_BrowseFolder);
            }
        }

        internal static string PrefsConfig_ConfirmRowDeletes
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsConfig_ConfirmRowDeletes);
            }
        }

        internal static string PrefsConfig_CurAttenuation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsConfig_CurAttenuation);
            }
        }

        internal static string PrefsConfig_DetectMergeCandidates
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsConfig_DetectMergeCandidates);
            }
        }

        internal static string PrefsConfig_FileNameBasis
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsConfig_FileNameBasis);
            }
        }

        internal static string PrefsConfig_FolderDoesNotExist
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsConfig_FolderDoesNotExist);
            }
        }

        internal static string PrefsConfig_GenlSettings
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsConfig_GenlSettings);
            }
        }

        internal static string PrefsConfig_SelectFolder
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsConfig_SelectFolder);
            }
        }

        internal static string PrefsConfig_StdTestPlanTemplate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsConfig_StdTestPlanTemplate);
            }
        }

        internal static string PrefsConfig_TempUnits
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsConfig_TempUnits);
            }
        }

        internal static string PrefsConfig_TestPlans
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsConfig_TestPlans);
            }
        }

        internal static string PrefsConfigError
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsConfigError);
            }
        }

        internal static string PrefsConfigNo
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsConfigNo);
            }
        }

        internal static string PrefsConfigYes
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsConfigYes);
            }
        }

        internal static string PrefsDfr_ErrorHandlingMode
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsDfr_ErrorHandlingMode);
            }
        }

        internal static string PrefsDfrErrorHandling_Abort
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsDfrErrorHandling_Abort);
            }
        }

        internal static string PrefsDfrErrorHandling_Ignore
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsDfrErrorHandling_Ignore);
            }
        }

        internal static string PrefsDfrErrorHandling_Retry
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsDfrErrorHandling_Retry);
            }
        }

        internal static string PrefsDfrPlot_AirVacLower
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsDfrPlot_AirVacLower);
            }
        }

        internal static string PrefsDfrPlot_AirVacUpper
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsDfrPlot_AirVacUpper);
            }
        }

        internal static string PrefsDfrPlot_AirVacuumConductivity
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsDfrPlot_AirVacuumConductivity);
            }
        }

        internal static string PrefsDfrPlot_AllowSubband
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsDfrPlot_AllowSubband);
            }
        }

        internal static string PrefsDfrPlot_ComplexCapacitanceModel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsDfrPlot_ComplexCapacitanceModel);
            }
        }

        internal static string PrefsDfrPlot_CondLower
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsDfrPlot_CondLower);
            }
        }

        internal static string PrefsDfrPlot_CondUpper
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsDfrPlot_CondUpper);
            }
        }

        internal static string PrefsDfrPlot_ConventionalModel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsDfrPlot_ConventionalModel);
            }
        }

        internal static string PrefsDfrPlot_DfrDefaults
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsDfrPlot_DfrDefaults);
            }
        }

        internal static string PrefsDfrPlot_DielectricModel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsDfrPlot_DielectricModel);
            }
        }

        internal static string PrefsDfrPlot_InvalidValueErr
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsDfrPlot_InvalidValueErr);
            }
        }

        internal static string PrefsDfrPlot_LibraryLimits
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsDfrPlot_LibraryLimits);
            }
        }

        internal static string PrefsDfrPlot_LowerLTUpperBoundErr
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsDfrPlot_LowerLTUpperBoundErr);
            }
        }

        internal static string PrefsDfrPlot_OhmicModel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsDfrPlot_OhmicModel);
            }
        }

        internal static string PrefsDfrPlot_OilActiveEnergy
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsDfrPlot_OilActiveEnergy);
            }
        }

        internal static string PrefsDfrPlot_OilConductivity
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsDfrPlot_OilConductivity);
            }
        }

        internal static string PrefsDfrPlot_OutOfRangeActiveEnergyErr
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsDfrPlot_OutOfRangeActiveEnergyErr);
            }
        }

        internal static string PrefsDfrPlot_OutOfRangeConductivityErr
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsDfrPlot_OutOfRangeConductivityErr);
            }
        }

        internal static string PrefsDfrPlot_OutOfRangeRandomNumberErr
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsDfrPlot_OutOfRangeRandomNumberErr);
            }
        }

        internal static string PrefsDfrPlot_OutOfRangeXYErr
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsDfrPlot_OutOfRangeXYErr);
            }
        }

        internal static string PrefsDfrPlot_ParallelCircuitModel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsDfrPlot_ParallelCircuitModel);
            }
        }

        internal static string PrefsDfrPlot_Parameters
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsDfrPlot_Parameters);
            }
        }

        internal static string PrefsDfrPlot_Plotting
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsDfrPlot_Plotting);
            }
        }

        internal static string PrefsDfrPlot_SeriesCircuitModel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsDfrPlot_SeriesCircuitModel);
            }
        }

        internal static string PrefsDfrPlot_StartFrequency
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsDfrPlot_StartFrequency);
            }
        }

        internal static string PrefsDfrPlot_StartRandNumber
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsDfrPlot_StartRandNumber);
            }
        }

        internal static string PrefsDfrPlot_StopFrequency
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsDfrPlot_StopFrequency);
            }
        }

        internal static string PrefsDfrPlot_XBarrier
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsDfrPlot_XBarrier);
            }
        }

        internal static string PrefsDfrPlot_XBarrierLower
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsDfrPlot_XBarrierLower);
            }
        }

        internal static string PrefsDfrPlot_XBarrierUpper
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsDfrPlot_XBarrierUpper);
            }
        }

        internal static string PrefsDfrPlot_YSpacers
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsDfrPlot_YSpacers);
            }
        }

        internal static string PrefsDfrPlot_YSpacersLower
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsDfrPlot_YSpacersLower);
            }
        }

        internal static string PrefsDfrPlot_YSpacersUpper
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsDfrPlot_YSpacersUpper);
            }
        }

        internal static string PrefsDfrPlot_ZPolarModel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsDfrPlot_ZPolarModel);
            }
        }

        internal static string PrefsDfrPlot_ZRectangularModel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsDfrPlot_ZRectangularModel);
            }
        }

        internal static string PrefsExit_AlwaysConfirmExit
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsExit_AlwaysConfirmExit);
            }
        }

        internal static string PrefsExit_ShowFunctionSelector
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsExit_ShowFunctionSelector);
            }
        }

        internal static string PrefsExit_WhenLastWindowCloses
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsExit_WhenLastWindowCloses);
            }
        }

        internal static string PrefsInstrument_AdvancedInstrumentSettings
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsInstrument_AdvancedInstrumentSettings);
            }
        }

        internal static string PrefsInstrument_AutomaticallyRampVoltage
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsInstrument_AutomaticallyRampVoltage);
            }
        }

        internal static string PrefsInstrument_AutoModeRampStep
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsInstrument_AutoModeRampStep);
            }
        }

        internal static string PrefsInstrument_AutoModeRampStepMustBeInteger
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsInstrument_AutoModeRampStepMustBeInteger);
            }
        }

        internal static string PrefsInstrument_AutoModeRampStepRange
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsInstrument_AutoModeRampStepRange);
            }
        }

        internal static string PrefsInstrument_BeeperEnabled
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsInstrument_BeeperEnabled);
            }
        }

        internal static string PrefsInstrument_CapacitanceModel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsInstrument_CapacitanceModel);
            }
        }

        internal static string PrefsInstrument_Frequency
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsInstrument_Frequency);
            }
        }

        internal static string PrefsInstrument_FrequencyRange
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsInstrument_FrequencyRange);
            }
        }

        internal static string PrefsInstrument_FrequencyRange_PlusMinus10Percent
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsInstrument_FrequencyRange_PlusMinus10Percent);
            }
        }

        internal static string PrefsInstrument_FrequencyRange_PlusMinus5Percent
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsInstrument_FrequencyRange_PlusMinus5Percent);
            }
        }

        internal static string PrefsInstrument_InductanceModel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsInstrument_InductanceModel);
            }
        }

        internal static string PrefsInstrument_InstrumentSettings
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsInstrument_InstrumentSettings);
            }
        }

        internal static string PrefsInstrument_LVLeadsRequired
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsInstrument_LVLeadsRequired);
            }
        }

        internal static string PrefsInstrument_M7HVSourceMode
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsInstrument_M7HVSourceMode);
            }
        }

        internal static string PrefsInstrument_ManuallySetVoltage
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsInstrument_ManuallySetVoltage);
            }
        }

        internal static string PrefsInstrument_ManualModeFastStep
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsInstrument_ManualModeFastStep);
            }
        }

        internal static string PrefsInstrument_ManualModeFastStepMustBeInteger
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsInstrument_ManualModeFastStepMustBeInteger);
            }
        }

        internal static string PrefsInstrument_ManualModeFastStepRange
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsInstrument_ManualModeFastStepRange);
            }
        }

        internal static string PrefsInstrument_ManualModeSlowStep
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsInstrument_ManualModeSlowStep);
            }
        }

        internal static string PrefsInstrument_ManualModeSlowStepMustBeInteger
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsInstrument_ManualModeSlowStepMustBeInteger);
            }
        }

        internal static string PrefsInstrument_ManualModeSlowStepRange
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsInstrument_ManualModeSlowStepRange);
            }
        }

        internal static string PrefsInstrument_MaxCommFailureRetriesMustBeInteger
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsInstrument_MaxCommFailureRetriesMustBeInteger);
            }
        }

        internal static string PrefsInstrument_MaxCommFailureRetriesRange
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsInstrument_MaxCommFailureRetriesRange);
            }
        }

        internal static string PrefsInstrument_MaxCommRetries
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsInstrument_MaxCommRetries);
            }
        }

        internal static string PrefsInstrument_NewSessionDefaultInstrumentType
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsInstrument_NewSessionDefaultInstrumentType);
            }
        }

        internal static string PrefsInstrument_ParallelModel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsInstrument_ParallelModel);
            }
        }

        internal static string PrefsInstrument_RampMode
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsInstrument_RampMode);
            }
        }

        internal static string PrefsInstrument_SafetySettings
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsInstrument_SafetySettings);
            }
        }

        internal static string PrefsInstrument_SafetyStrobeRequired
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsInstrument_SafetyStrobeRequired);
            }
        }

        internal static string PrefsInstrument_SeriesModel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsInstrument_SeriesModel);
            }
        }

        internal static string PrefsInstrument_SettlingTimeDelay
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsInstrument_SettlingTimeDelay);
            }
        }

        internal static string PrefsInstrument_SettlingTimeMustBeNumeric
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsInstrument_SettlingTimeMustBeNumeric);
            }
        }

        internal static string PrefsInstrument_SettlingTimeRange
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsInstrument_SettlingTimeRange);
            }
        }

        internal static string PrefsInstrument_TestingAllowedInOldSessions
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsInstrument_TestingAllowedInOldSessions);
            }
        }

        internal static string PrefsInstrument_WRTestTimeout
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsInstrument_WRTestTimeout);
            }
        }

        internal static string PrefsTab_Config
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsTab_Config);
            }
        }

        internal static string PrefsTab_DtaWeb_Wrap
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsTab_DtaWeb_Wrap);
            }
        }

        internal static string PrefsTab_ExternalReference
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsTab_ExternalReference);
            }
        }

        internal static string PrefsTab_General
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsTab_General);
            }
        }

        internal static string PrefsTab_Instrument
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsTab_Instrument);
            }
        }

        internal static string PrefsTab_PlottingSettings
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PrefsTab_PlottingSettings);
            }
        }

        internal static string ReactorNameplate_Core
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReactorNameplate_Core);
            }
        }

        internal static string ReactorNameplate_Detail
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReactorNameplate_Detail);
            }
        }

        internal static string ReactorNameplate_Impedence
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReactorNameplate_Impedence);
            }
        }

        internal static string ReactorNameplate_LTCOil
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReactorNameplate_LTCOil);
            }
        }

        internal static string ReactorNameplate_OhmReact
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReactorNameplate_OhmReact);
            }
        }

        internal static string ReactorNameplate_Type
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReactorNameplate_Type);
            }
        }

        internal static string ReactorNameplate_VAR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReactorNameplate_VAR);
            }
        }

        internal static string ReportContent_BushingHotCollarTests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_BushingHotCollarTests);
            }
        }

        internal static string ReportContent_BushingTests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_BushingTests);
            }
        }

        internal static string ReportContent_CapBankPlot
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_CapBankPlot);
            }
        }

        internal static string ReportContent_CapBankTests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_CapBankTests);
            }
        }

        internal static string ReportContent_CapTests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_CapTests);
            }
        }

        internal static string ReportContent_ClearAll
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_ClearAll);
            }
        }

        internal static string ReportContent_ConfigurableContactResistanceTests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_ConfigurableContactResistanceTests);
            }
        }

        internal static string ReportContent_ContactResistanceTests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_ContactResistanceTests);
            }
        }

        internal static string ReportContent_CoreGroundTests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_CoreGroundTests);
            }
        }

        internal static string ReportContent_CT
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_CT);
            }
        }

        internal static string ReportContent_DialectricAbsorptionTests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_DialectricAbsorptionTests);
            }
        }

        internal static string ReportContent_DissolvedGasAnalysis
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_DissolvedGasAnalysis);
            }
        }

        internal static string ReportContent_ElectromagneticProbeTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_ElectromagneticProbeTest);
            }
        }

        internal static string ReportContent_Excitation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_Excitation);
            }
        }

        internal static string ReportContent_ExternalRefTests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_ExternalRefTests);
            }
        }

        internal static string ReportContent_GasSpaceTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_GasSpaceTest);
            }
        }

        internal static string ReportContent_GasTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_GasTest);
            }
        }

        internal static string ReportContent_HighPotentialTests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_HighPotentialTests);
            }
        }

        internal static string ReportContent_IexPlot
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_IexPlot);
            }
        }

        internal static string ReportContent_IncludeConfigTests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_IncludeConfigTests);
            }
        }

        internal static string ReportContent_IncludeFrankMessages
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_IncludeFrankMessages);
            }
        }

        internal static string ReportContent_IncludeFrankRatings
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_IncludeFrankRatings);
            }
        }

        internal static string ReportContent_IncludeInstalledSummaries
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_IncludeInstalledSummaries);
            }
        }

        internal static string ReportContent_IncludeMainApparatusNameplate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_IncludeMainApparatusNameplate);
            }
        }

        internal static string ReportContent_IncludeNotes
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_IncludeNotes);
            }
        }

        internal static string ReportContent_InsulatingFluidTests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_InsulatingFluidTests);
            }
        }

        internal static string ReportContent_InsulationResistanceTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_InsulationResistanceTest);
            }
        }

        internal static string ReportContent_LeakageReactanceTests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_LeakageReactanceTests);
            }
        }

        internal static string ReportContent_LSR_LFM_Details
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_LSR_LFM_Details);
            }
        }

        internal static string ReportContent_LVTTRTests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_LVTTRTests);
            }
        }

        internal static string ReportContent_ManualWindingResistanceTests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_ManualWindingResistanceTests);
            }
        }

        internal static string ReportContent_ObsaroRatio
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_ObsaroRatio);
            }
        }

        internal static string ReportContent_OilQuality
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_OilQuality);
            }
        }

        internal static string ReportContent_Option
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_Option);
            }
        }

        internal static string ReportContent_Options
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_Options);
            }
        }

        internal static string ReportContent_OutageConditionsTests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_OutageConditionsTests);
            }
        }

        internal static string ReportContent_OverallTests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_OverallTests);
            }
        }

        internal static string ReportContent_RestoreSettings
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_RestoreSettings);
            }
        }

        internal static string ReportContent_RMPlot
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_RMPlot);
            }
        }

        internal static string ReportContent_SaveSettings
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_SaveSettings);
            }
        }

        internal static string ReportContent_SetAll
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_SetAll);
            }
        }

        internal static string ReportContent_ShowAllDetails
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_ShowAllDetails);
            }
        }

        internal static string ReportContent_SkipMessagesWithGoodRating
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_SkipMessagesWithGoodRating);
            }
        }

        internal static string ReportContent_SurgeArresterTests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_SurgeArresterTests);
            }
        }

        internal static string ReportContent_Test
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_Test);
            }
        }

        internal static string ReportContent_TurnsRatio
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_TurnsRatio);
            }
        }

        internal static string ReportContent_VFPFTests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_VFPFTests);
            }
        }

        internal static string ReportContent_Visual
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_Visual);
            }
        }

        internal static string ReportContent_WaterContent
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_WaterContent);
            }
        }

        internal static string ReportContent_WindingResistancePlot
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_WindingResistancePlot);
            }
        }

        internal static string ReportContent_WindingResistanceTests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportContent_WindingResistanceTests);
            }
        }

        internal static string ReportDetail_Counts(object oArg0, object oArg1)
        {
            return Keys_SR.GetString(Keys_SR.ReportDetail_Counts, new object[] { oArg0, oArg1 });
        }

        internal static string ReportDetail_ReportTitle
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportDetail_ReportTitle);
            }
        }

        internal static string ReportDetails_Failed
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportDetails_Failed);
            }
        }

        internal static string ReportDetails_Filtering
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportDetails_Filtering);
            }
        }

        internal static string ReportDetails_Latest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportDetails_Latest);
            }
        }

        internal static string ReportDetails_Passed
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportDetails_Passed);
            }
        }

        internal static string ReportDetails_ShowAll
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportDetails_ShowAll);
            }
        }

        internal static string ReportDetails_ShowOnly
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportDetails_ShowOnly);
            }
        }

        internal static string ReportDetails_Warning
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportDetails_Warning);
            }
        }

        internal static string ReportTab_Content
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportTab_Content);
            }
        }

        internal static string ReportTab_Styling
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportTab_Styling);
            }
        }

        internal static string ReportTab_Tests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ReportTab_Tests);
            }
        }

        internal static string Rept_Hint
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Rept_Hint);
            }
        }

        internal static string ResonatorTuning_ClickOnRunTestOrPressF2
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ResonatorTuning_ClickOnRunTestOrPressF2);
            }
        }

        internal static string ResonatorTuning_DateLastTuned
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ResonatorTuning_DateLastTuned);
            }
        }

        internal static string ResonatorTuning_EnterMaxTestkVAndSelectTestMode
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ResonatorTuning_EnterMaxTestkVAndSelectTestMode);
            }
        }

        internal static string ResonatorTuning_InputCurrent
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ResonatorTuning_InputCurrent);
            }
        }

        internal static string ResonatorTuning_MaxTestkV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ResonatorTuning_MaxTestkV);
            }
        }

        internal static string ResonatorTuning_OutputCurrent
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ResonatorTuning_OutputCurrent);
            }
        }

        internal static string ResonatorTuning_ResonatorCounter
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ResonatorTuning_ResonatorCounter);
            }
        }

        internal static string ResonatorTuning_ResonatorTuning
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ResonatorTuning_ResonatorTuning);
            }
        }

        internal static string ResonatorTuning_ResonatorTuningComplete
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ResonatorTuning_ResonatorTuningComplete);
            }
        }

        internal static string ResonatorTuning_ResonatorTuningDidNotComplete
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ResonatorTuning_ResonatorTuningDidNotComplete);
            }
        }

        internal static string ResonatorTuning_ResonatorTuningInProgress
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ResonatorTuning_ResonatorTuningInProgress);
            }
        }

        internal static string RM_Analysis_GroupName
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RM_Analysis_GroupName);
            }
        }

        internal static string RM_Analysis_Plot_Title
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RM_Analysis_Plot_Title);
            }
        }

        internal static string RM_Analysis_PlotSelector_Banner
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RM_Analysis_PlotSelector_Banner);
            }
        }

        internal static string RM_Analysis_PlotSelector_Group
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RM_Analysis_PlotSelector_Group);
            }
        }

        internal static string RM_Analysis_PlotSelector_Session
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RM_Analysis_PlotSelector_Session);
            }
        }

        internal static string RM_Analysis_X_Axis_Title
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RM_Analysis_X_Axis_Title);
            }
        }

        internal static string RM_Analysis_Y_Axis_Title
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RM_Analysis_Y_Axis_Title);
            }
        }

        internal static string RMAppConditions_AtmosphereForTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMAppConditions_AtmosphereForTest);
            }
        }

        internal static string RMAppConditions_CelsiusAbbreviation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMAppConditions_CelsiusAbbreviation);
            }
        }

        internal static string RMAppConditions_ConditionsDuringOutage
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMAppConditions_ConditionsDuringOutage);
            }
        }

        internal static string RMAppConditions_Duty
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMAppConditions_Duty);
            }
        }

        internal static string RMAppConditions_OutOfServiceDate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMAppConditions_OutOfServiceDate);
            }
        }

        internal static string RMAppConditions_Pressure
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMAppConditions_Pressure);
            }
        }

        internal static string RMAppConditions_Rotor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMAppConditions_Rotor);
            }
        }

        internal static string RMAppConditions_StatorWindingTemperature
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMAppConditions_StatorWindingTemperature);
            }
        }

        internal static string RMDielectircAbs_MissingNameplateConfiguration
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMDielectircAbs_MissingNameplateConfiguration);
            }
        }

        internal static string RMDielectricAbs_DABanner
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMDielectricAbs_DABanner);
            }
        }

        internal static string RMDielectricAbs_Guard
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMDielectricAbs_Guard);
            }
        }

        internal static string RMDielectricAbs_Meg
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMDielectricAbs_Meg);
            }
        }

        internal static string RMDielectricAbs_Meg20C
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMDielectricAbs_Meg20C);
            }
        }

        internal static string RMDielectricAbs_Minutes
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMDielectricAbs_Minutes);
            }
        }

        internal static string RMDielectricAbs_PI
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMDielectricAbs_PI);
            }
        }

        internal static string RMDielectricAbs_RotorBanner
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMDielectricAbs_RotorBanner);
            }
        }

        internal static string RMDielectricAbs_Seconds
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMDielectricAbs_Seconds);
            }
        }

        internal static string RMDielectricAbs_TestBanner
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMDielectricAbs_TestBanner);
            }
        }

        internal static string RMDielectricAbs_TestData
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMDielectricAbs_TestData);
            }
        }

        internal static string RMDielectricAbs_TestInstrumentBanner
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMDielectricAbs_TestInstrumentBanner);
            }
        }

        internal static string RMDielectricAbs_TestInstrumentMfg
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMDielectricAbs_TestInstrumentMfg);
            }
        }

        internal static string RMDielectricAbs_TestInstrumentModel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMDielectricAbs_TestInstrumentModel);
            }
        }

        internal static string RMDielectricAbs_TestInstrumentSN
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMDielectricAbs_TestInstrumentSN);
            }
        }

        internal static string RMDielectricAbs_Time
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMDielectricAbs_Time);
            }
        }

        internal static string RMDielectricAbs_uAmps
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMDielectricAbs_uAmps);
            }
        }

        internal static string RMElecticProbe_1Phase
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMElecticProbe_1Phase);
            }
        }

        internal static string RMElecticProbe_3Phase
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMElecticProbe_3Phase);
            }
        }

        internal static string RMElecticProbe_Banner
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMElecticProbe_Banner);
            }
        }

        internal static string RMElecticProbe_ConfirmDelete
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMElecticProbe_ConfirmDelete);
            }
        }

        internal static string RMElecticProbe_ExciterEnd
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMElecticProbe_ExciterEnd);
            }
        }

        internal static string RMElecticProbe_kv
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMElecticProbe_kv);
            }
        }

        internal static string RMElecticProbe_mA
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMElecticProbe_mA);
            }
        }

        internal static string RMElecticProbe_Meter
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMElecticProbe_Meter);
            }
        }

        internal static string RMElecticProbe_Multi
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMElecticProbe_Multi);
            }
        }

        internal static string RMElecticProbe_Other
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMElecticProbe_Other);
            }
        }

        internal static string RMElecticProbe_ProbePosition
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMElecticProbe_ProbePosition);
            }
        }

        internal static string RMElecticProbe_Procedure
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMElecticProbe_Procedure);
            }
        }

        internal static string RMElecticProbe_Procedure_Banner
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMElecticProbe_Procedure_Banner);
            }
        }

        internal static string RMElecticProbe_Result
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMElecticProbe_Result);
            }
        }

        internal static string RMElecticProbe_Slot
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMElecticProbe_Slot);
            }
        }

        internal static string RMElecticProbe_Soak
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMElecticProbe_Soak);
            }
        }

        internal static string RMElecticProbe_StdDev
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMElecticProbe_StdDev);
            }
        }

        internal static string RMElecticProbe_Top
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMElecticProbe_Top);
            }
        }

        internal static string RMElecticProbe_TurbineEnd
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMElecticProbe_TurbineEnd);
            }
        }

        internal static string RMElecticProbe_Units
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMElecticProbe_Units);
            }
        }

        internal static string RMElecticProbe_uV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMElecticProbe_uV);
            }
        }

        internal static string RMExciter_Drawing
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMExciter_Drawing);
            }
        }

        internal static string RMHighPotential_AC
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMHighPotential_AC);
            }
        }

        internal static string RMHighPotential_DC
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMHighPotential_DC);
            }
        }

        internal static string RMHighPotential_Fail
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMHighPotential_Fail);
            }
        }

        internal static string RMHighPotential_HPType
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMHighPotential_HPType);
            }
        }

        internal static string RMHighPotential_Minutes
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMHighPotential_Minutes);
            }
        }

        internal static string RMHighPotential_Other
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMHighPotential_Other);
            }
        }

        internal static string RMHighPotential_Pass
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMHighPotential_Pass);
            }
        }

        internal static string RMHighPotential_PF
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMHighPotential_PF);
            }
        }

        internal static string RMHighPotential_uAmps
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMHighPotential_uAmps);
            }
        }

        internal static string RMHighPotential_VLF
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMHighPotential_VLF);
            }
        }

        internal static string RMMotor_Code
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMMotor_Code);
            }
        }

        internal static string RMMotor_Design
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMMotor_Design);
            }
        }

        internal static string RMMotor_Enclosure
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMMotor_Enclosure);
            }
        }

        internal static string RMMotor_Frame
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMMotor_Frame);
            }
        }

        internal static string RMMotor_MaxAmbient
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMMotor_MaxAmbient);
            }
        }

        internal static string RMMotor_Model
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMMotor_Model);
            }
        }

        internal static string RMMotor_NumPoles
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMMotor_NumPoles);
            }
        }

        internal static string RMMotor_Phase
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMMotor_Phase);
            }
        }

        internal static string RMMotor_ServiceFctr
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMMotor_ServiceFctr);
            }
        }

        internal static string RMMotor_TimeRating
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMMotor_TimeRating);
            }
        }

        internal static string RMNameplate_amps
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMNameplate_amps);
            }
        }

        internal static string RMNameplate_Coating
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMNameplate_Coating);
            }
        }

        internal static string RMNameplate_Config
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMNameplate_Config);
            }
        }

        internal static string RMNameplate_Cooling
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMNameplate_Cooling);
            }
        }

        internal static string RMNameplate_FHZ
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMNameplate_FHZ);
            }
        }

        internal static string RMNameplate_general
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMNameplate_general);
            }
        }

        internal static string RMNameplate_Grading
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMNameplate_Grading);
            }
        }

        internal static string RMNameplate_H2Pressure
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMNameplate_H2Pressure);
            }
        }

        internal static string RMNameplate_hpkw
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMNameplate_hpkw);
            }
        }

        internal static string RMNameplate_InsName
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMNameplate_InsName);
            }
        }

        internal static string RMNameplate_InsType
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMNameplate_InsType);
            }
        }

        internal static string RMNameplate_kva1
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMNameplate_kva1);
            }
        }

        internal static string RMNameplate_kva2
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMNameplate_kva2);
            }
        }

        internal static string RMNameplate_KW
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMNameplate_KW);
            }
        }

        internal static string RMNameplate_Machine
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMNameplate_Machine);
            }
        }

        internal static string RMNameplate_MachineDetail
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMNameplate_MachineDetail);
            }
        }

        internal static string RMNameplate_Poles
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMNameplate_Poles);
            }
        }

        internal static string RMNameplate_PowerFctr
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMNameplate_PowerFctr);
            }
        }

        internal static string RMNameplate_ResSN
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMNameplate_ResSN);
            }
        }

        internal static string RMNameplate_rotor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMNameplate_rotor);
            }
        }

        internal static string RMNameplate_SKV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMNameplate_SKV);
            }
        }

        internal static string RMNameplate_speedrpm
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMNameplate_speedrpm);
            }
        }

        internal static string RMNameplate_stamp1
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMNameplate_stamp1);
            }
        }

        internal static string RMNameplate_stamp2
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMNameplate_stamp2);
            }
        }

        internal static string RMNameplate_type
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMNameplate_type);
            }
        }

        internal static string RMNameplate_volts
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMNameplate_volts);
            }
        }

        internal static string RMNameplate_VPI
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMNameplate_VPI);
            }
        }

        internal static string RMNameplate_YrRewound
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMNameplate_YrRewound);
            }
        }

        internal static string RMNameplate_YrSvc
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMNameplate_YrSvc);
            }
        }

        internal static string RMOverallTest_ConfigNotSpecified
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMOverallTest_ConfigNotSpecified);
            }
        }

        internal static string RMOverallTest_ConfirmMake
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMOverallTest_ConfirmMake);
            }
        }

        internal static string RMOverallTest_CrossCheckV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMOverallTest_CrossCheckV);
            }
        }

        internal static string RMOverallTest_Energize
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMOverallTest_Energize);
            }
        }

        internal static string RMOverallTest_EnterVoltages
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMOverallTest_EnterVoltages);
            }
        }

        internal static string RMOverallTest_Generator
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMOverallTest_Generator);
            }
        }

        internal static string RMOverallTest_GeneratorInterphaseGround
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMOverallTest_GeneratorInterphaseGround);
            }
        }

        internal static string RMOverallTest_GeneratorWithFirstTerminals
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMOverallTest_GeneratorWithFirstTerminals);
            }
        }

        internal static string RMOverallTest_GeneratorWithSecondaryTerminals
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMOverallTest_GeneratorWithSecondaryTerminals);
            }
        }

        internal static string RMOverallTest_Gimmevoltages
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMOverallTest_Gimmevoltages);
            }
        }

        internal static string RMOverallTest_GoBtnToolTip
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMOverallTest_GoBtnToolTip);
            }
        }

        internal static string RMOverallTest_Ground
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMOverallTest_Ground);
            }
        }

        internal static string RMOverallTest_NoKv
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMOverallTest_NoKv);
            }
        }

        internal static string RMOverallTest_NotANumber
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMOverallTest_NotANumber);
            }
        }

        internal static string RMOverallTest_PerformReversal
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMOverallTest_PerformReversal);
            }
        }

        internal static string RMOverallTest_RIV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMOverallTest_RIV);
            }
        }

        internal static string RMOverallTest_Rotor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMOverallTest_Rotor);
            }
        }

        internal static string RMOverallTest_Shaft
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMOverallTest_Shaft);
            }
        }

        internal static string RMOverallTest_Tipup
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMOverallTest_Tipup);
            }
        }

        internal static string RMOverallTest_Units
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMOverallTest_Units);
            }
        }

        internal static string RMOverallTest_VoltagesMustBeAscending
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMOverallTest_VoltagesMustBeAscending);
            }
        }

        internal static string RMOverallTest_Winding
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMOverallTest_Winding);
            }
        }

        internal static string RMTipUp_CompareNone
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMTipUp_CompareNone);
            }
        }

        internal static string RMVisualInspection_Description
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMVisualInspection_Description);
            }
        }

        internal static string RMWaterCooling_FlowRate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMWaterCooling_FlowRate);
            }
        }

        internal static string RMWaterCooling_InletConductivity
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMWaterCooling_InletConductivity);
            }
        }

        internal static string RMWaterCooling_InletTemperature
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMWaterCooling_InletTemperature);
            }
        }

        internal static string RMWaterCooling_OutletConductivity
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMWaterCooling_OutletConductivity);
            }
        }

        internal static string RMWaterCooling_OutletTemperature
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMWaterCooling_OutletTemperature);
            }
        }

        internal static string RMWaterCooling_Stator
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMWaterCooling_Stator);
            }
        }

        internal static string RMWaterCooling_WaterCooling
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMWaterCooling_WaterCooling);
            }
        }

        internal static string RMWindingResistance_Banner
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMWindingResistance_Banner);
            }
        }

        internal static string RMWindingResistance_Conductor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMWindingResistance_Conductor);
            }
        }

        internal static string RMWindingResistance_mOhm25C
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMWindingResistance_mOhm25C);
            }
        }

        internal static string RMWindingResistance_mOhms
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMWindingResistance_mOhms);
            }
        }

        internal static string RMWindingResistance_Phase
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMWindingResistance_Phase);
            }
        }

        internal static string RMWindingResistance_Prime
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMWindingResistance_Prime);
            }
        }

        internal static string RMWindingResistance_Temp
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMWindingResistance_Temp);
            }
        }

        internal static string RMWindingResistance_Windings
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.RMWindingResistance_Windings);
            }
        }

        internal static string Rtgs_Expert
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Rtgs_Expert);
            }
        }

        internal static string Rtgs_OpinionTT
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Rtgs_OpinionTT);
            }
        }

        internal static string Rtgs_Title
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Rtgs_Title);
            }
        }

        internal static string Rtgs_User
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Rtgs_User);
            }
        }

        internal static string SessionNavigator_Date(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.SessionNavigator_Date, new object[] { sArg0 });
        }

        internal static string SessionNavigator_Text
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SessionNavigator_Text);
            }
        }

        internal static string SetVoltagesDialog_AllRows
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SetVoltagesDialog_AllRows);
            }
        }

        internal static string SetVoltagesDialog_InvalidVoltage
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SetVoltagesDialog_InvalidVoltage);
            }
        }

        internal static string SetVoltagesDialog_RowN
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SetVoltagesDialog_RowN);
            }
        }

        internal static string SetVoltagesDialog_RowNOnly
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SetVoltagesDialog_RowNOnly);
            }
        }

        internal static string SetVoltagesDialog_RowsNtoM
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SetVoltagesDialog_RowsNtoM);
            }
        }

        internal static string SetVoltagesDialog_SelectedGroups
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SetVoltagesDialog_SelectedGroups);
            }
        }

        internal static string SetVoltagesDialog_SelectRowsAndSetVoltages
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SetVoltagesDialog_SelectRowsAndSetVoltages);
            }
        }

        internal static string SetVoltagesDialog_TheVoltageMustBeInTheRangeXtoY
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SetVoltagesDialog_TheVoltageMustBeInTheRangeXtoY);
            }
        }

        internal static string SetVoltagesDialog_Title
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SetVoltagesDialog_Title);
            }
        }

        internal static string SF6_Nameplate_SF6Volume
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SF6_Nameplate_SF6Volume);
            }
        }

        internal static string SFRA_Alternate_Combine_Apparatus
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_Alternate_Combine_Apparatus);
            }
        }

        internal static string SFRA_ANALYSIS_Asset_ID
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_ANALYSIS_Asset_ID);
            }
        }

        internal static string SFRA_ANALYSIS_Format
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_ANALYSIS_Format);
            }
        }

        internal static string SFRA_ANALYSIS_Result
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_ANALYSIS_Result);
            }
        }

        internal static string SFRA_ANALYSIS_Session
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_ANALYSIS_Session);
            }
        }

        internal static string SFRA_ANALYSIS_Test
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_ANALYSIS_Test);
            }
        }

        internal static string SFRA_AnalysisDlg_AnalysisDetails
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_AnalysisDlg_AnalysisDetails);
            }
        }

        internal static string SFRA_AnalysisDlg_AnalyzeTraces
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_AnalysisDlg_AnalyzeTraces);
            }
        }

        internal static string SFRA_AnalysisDlg_BandBoundaries
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_AnalysisDlg_BandBoundaries);
            }
        }

        internal static string SFRA_AnalysisDlg_Correlation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_AnalysisDlg_Correlation);
            }
        }

        internal static string SFRA_AnalysisDlg_CorrelationLimits
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_AnalysisDlg_CorrelationLimits);
            }
        }

        internal static string SFRA_AnalysisDlg_CorrelationValues
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_AnalysisDlg_CorrelationValues);
            }
        }

        internal static string SFRA_AnalysisDlg_DifferenceThreshold
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_AnalysisDlg_DifferenceThreshold);
            }
        }

        internal static string SFRA_AnalysisDlg_High
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_AnalysisDlg_High);
            }
        }

        internal static string SFRA_AnalysisDlg_Low
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_AnalysisDlg_Low);
            }
        }

        internal static string SFRA_AnalysisDlg_Marginal
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_AnalysisDlg_Marginal);
            }
        }

        internal static string SFRA_AnalysisDlg_OutOfRange
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_AnalysisDlg_OutOfRange);
            }
        }

        internal static string SFRA_ApparatusType
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_ApparatusType);
            }
        }

        internal static string SFRA_ChangeConfigurationConfirmation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_ChangeConfigurationConfirmation);
            }
        }

        internal static string SFRA_ConfirmConfigChange
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_ConfirmConfigChange);
            }
        }

        internal static string SFRA_CSV_Warning
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_CSV_Warning);
            }
        }

        internal static string SFRA_DateTimeOfTrace
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_DateTimeOfTrace);
            }
        }

        internal static string SFRA_DefaultTraceName
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_DefaultTraceName);
            }
        }

        internal static string SFRA_DeleteThisTrace
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_DeleteThisTrace);
            }
        }

        internal static string SFRA_DeleteTracesInstructions
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_DeleteTracesInstructions);
            }
        }

        internal static string SFRA_DeleteTracesTitle
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_DeleteTracesTitle);
            }
        }

        internal static string SFRA_DiscardTestResults
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_DiscardTestResults);
            }
        }

        internal static string SFRA_DoYouWantToBackupOriginalFile
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_DoYouWantToBackupOriginalFile);
            }
        }

        internal static string SFRA_DoYouWantToDeleteThisTrace
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_DoYouWantToDeleteThisTrace);
            }
        }

        internal static string SFRA_ExistStandardTestsFound(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.SFRA_ExistStandardTestsFound, new object[] { sArg0 });
        }

        internal static string SFRA_Filename
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_Filename);
            }
        }

        internal static string SFRA_Force_Select_Apparatus
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_Force_Select_Apparatus);
            }
        }

        internal static string SFRA_GetTraceDlg_CollapseALL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_GetTraceDlg_CollapseALL);
            }
        }

        internal static string SFRA_GetTraceDlg_ExpandALL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_GetTraceDlg_ExpandALL);
            }
        }

        internal static string SFRA_GetTraceDlg_FIlterTests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_GetTraceDlg_FIlterTests);
            }
        }

        internal static string SFRA_GetTraceDlg_ShowLatestSessions
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_GetTraceDlg_ShowLatestSessions);
            }
        }

        internal static string SFRA_GetTraceDlg_ThisApparatus
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_GetTraceDlg_ThisApparatus);
            }
        }

        internal static string SFRA_IncludeAllTraces
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_IncludeAllTraces);
            }
        }

        internal static string SFRA_MainForm_ShortTitle(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.SFRA_MainForm_ShortTitle, new object[] { sArg0 });
        }

        internal static string SFRA_MainForm_Title(string sArg0, string sArg1)
        {
            return Keys_SR.GetString(Keys_SR.SFRA_MainForm_Title, new object[] { sArg0, sArg1 });
        }

        internal static string SFRA_PLOT_LABEL_Amplitude
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_PLOT_LABEL_Amplitude);
            }
        }

        internal static string SFRA_PLOT_LABEL_Angle
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_PLOT_LABEL_Angle);
            }
        }

        internal static string SFRA_PLOT_LABEL_dBDiff
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_PLOT_LABEL_dBDiff);
            }
        }

        internal static string SFRA_PLOT_LABEL_Decibels
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_PLOT_LABEL_Decibels);
            }
        }

        internal static string SFRA_PLOT_LABEL_Difference
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_PLOT_LABEL_Difference);
            }
        }

        internal static string SFRA_PLOT_LABEL_Frequency
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_PLOT_LABEL_Frequency);
            }
        }

        internal static string SFRA_PLOT_LABEL_Hz
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_PLOT_LABEL_Hz);
            }
        }

        internal static string SFRA_PLOT_LABEL_Impedance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_PLOT_LABEL_Impedance);
            }
        }

        internal static string SFRA_PLOT_LABEL_Ratio
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_PLOT_LABEL_Ratio);
            }
        }

        internal static string SFRA_PLOT_LABEL_Vin_Vout
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_PLOT_LABEL_Vin_Vout);
            }
        }

        internal static string SFRA_ProcessingFiles
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_ProcessingFiles);
            }
        }

        internal static string SFRA_RetrieveTraces
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_RetrieveTraces);
            }
        }

        internal static string SFRA_SaveTestResults
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_SaveTestResults);
            }
        }

        internal static string SFRA_SelectApparatusInstructions1
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_SelectApparatusInstructions1);
            }
        }

        internal static string SFRA_SelectApparatusInstructions2
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_SelectApparatusInstructions2);
            }
        }

        internal static string SFRA_SelectApparatusType
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_SelectApparatusType);
            }
        }

        internal static string SFRA_SelectButton
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_SelectButton);
            }
        }

        internal static string SFRA_SelectDTAFile
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_SelectDTAFile);
            }
        }

        internal static string SFRA_SelectedCount(object oArg0)
        {
            return Keys_SR.GetString(Keys_SR.SFRA_SelectedCount, new object[] { oArg0 });
        }

        internal static string SFRA_SessionDate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_SessionDate);
            }
        }

        internal static string SFRA_StdTestResultsWillBeMoveToCustom(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.SFRA_StdTestResultsWillBeMoveToCustom, new object[] { sArg0 });
        }

        internal static string SFRA_Testplan_BlackLead
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_Testplan_BlackLead);
            }
        }

        internal static string SFRA_Testplan_Custom
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_Testplan_Custom);
            }
        }

        internal static string SFRA_Testplan_Grounded
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_Testplan_Grounded);
            }
        }

        internal static string SFRA_Testplan_RedLead
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_Testplan_RedLead);
            }
        }

        internal static string SFRA_Testplan_Shorted
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_Testplan_Shorted);
            }
        }

        internal static string SFRA_Testplan_Standard
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_Testplan_Standard);
            }
        }

        internal static string SFRA_Testplan_TestDate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_Testplan_TestDate);
            }
        }

        internal static string SFRA_Testplan_TestIdentification
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_Testplan_TestIdentification);
            }
        }

        internal static string SFRA_UnknownApparatusType
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRA_UnknownApparatusType);
            }
        }

        internal static string SFRA_YourFileHasBeenConverted(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.SFRA_YourFileHasBeenConverted, new object[] { sArg0 });
        }

        internal static string SFRAReportContent_Administration
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRAReportContent_Administration);
            }
        }

        internal static string SFRAReportContent_ApparatusNotes
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRAReportContent_ApparatusNotes);
            }
        }

        internal static string SFRAReportContent_ComparisonTraces
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRAReportContent_ComparisonTraces);
            }
        }

        internal static string SFRAReportContent_CompositePlots
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRAReportContent_CompositePlots);
            }
        }

        internal static string SFRAReportContent_CorrelationValues
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRAReportContent_CorrelationValues);
            }
        }

        internal static string SFRAReportContent_DataAnalysis
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRAReportContent_DataAnalysis);
            }
        }

        internal static string SFRAReportContent_dBDifferencePlot
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRAReportContent_dBDifferencePlot);
            }
        }

        internal static string SFRAReportContent_DetailsSection
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRAReportContent_DetailsSection);
            }
        }

        internal static string SFRAReportContent_Impedance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRAReportContent_Impedance);
            }
        }

        internal static string SFRAReportContent_LeakageChannel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRAReportContent_LeakageChannel);
            }
        }

        internal static string SFRAReportContent_Magnitude
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRAReportContent_Magnitude);
            }
        }

        internal static string SFRAReportContent_Nameplates
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRAReportContent_Nameplates);
            }
        }

        internal static string SFRAReportContent_Phase
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRAReportContent_Phase);
            }
        }

        internal static string SFRAReportContent_Ratio
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRAReportContent_Ratio);
            }
        }

        internal static string SFRAReportContent_SeparatePlots
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRAReportContent_SeparatePlots);
            }
        }

        internal static string SFRAReportContent_SessionNotes
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRAReportContent_SessionNotes);
            }
        }

        internal static string SFRAReportContent_SummarySection
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRAReportContent_SummarySection);
            }
        }

        internal static string SFRAReportContent_TestSummary
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRAReportContent_TestSummary);
            }
        }

        internal static string SFRAReportDetail_Counts(object oArg0, object oArg1, object oArg2)
        {
            return Keys_SR.GetString(Keys_SR.SFRAReportDetail_Counts, new object[] { oArg0, oArg1, oArg2 });
        }

        internal static string SFRAReportDetails_Details
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRAReportDetails_Details);
            }
        }

        internal static string SFRAReportDetails_LaunchInViewer
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRAReportDetails_LaunchInViewer);
            }
        }

        internal static string SFRAReportDetails_Oneclick
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRAReportDetails_Oneclick);
            }
        }

        internal static string SFRAReportDetails_ReportType
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRAReportDetails_ReportType);
            }
        }

        internal static string SFRAReportDetails_ShowAll
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRAReportDetails_ShowAll);
            }
        }

        internal static string SFRAReportDetails_ShowLatestTestSession
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SFRAReportDetails_ShowLatestTestSession);
            }
        }

        internal static string SFRAReportDetails_TestRow(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.SFRAReportDetails_TestRow, new object[] { sArg0 });
        }

        internal static string SpareBushingOverall_Tap
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SpareBushingOverall_Tap);
            }
        }

        internal static string StaleTestSessionWarning1
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.StaleTestSessionWarning1);
            }
        }

        internal static string StaleTestSessionWarning2
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.StaleTestSessionWarning2);
            }
        }

        internal static string StrobeCable
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.StrobeCable);
            }
        }

        internal static string SubsysDiag_AmplifierController
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SubsysDiag_AmplifierController);
            }
        }

        internal static string SubsysDiag_CalibrationReferenceProtection
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SubsysDiag_CalibrationReferenceProtection);
            }
        }

        internal static string SubsysDiag_Diagnostic
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SubsysDiag_Diagnostic);
            }
        }

        internal static string SubsysDiag_DSPCPUBoard
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SubsysDiag_DSPCPUBoard);
            }
        }

        internal static string SubsysDiag_GuardModeSwitch
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SubsysDiag_GuardModeSwitch);
            }
        }

        internal static string SubsysDiag_HeaterLowVoltagePowerSupply
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SubsysDiag_HeaterLowVoltagePowerSupply);
            }
        }

        internal static string SubsysDiag_M4000BackPlane
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SubsysDiag_M4000BackPlane);
            }
        }

        internal static string SubsysDiag_M4000GuardBoard
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SubsysDiag_M4000GuardBoard);
            }
        }

        internal static string SubsysDiag_M4000SafetyBoard
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SubsysDiag_M4000SafetyBoard);
            }
        }

        internal static string SubsysDiag_M4000TimingBoard
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SubsysDiag_M4000TimingBoard);
            }
        }

        internal static string SubsysDiag_MainReferenceAssembly
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SubsysDiag_MainReferenceAssembly);
            }
        }

        internal static string SubsysDiag_SubsystemDiagnostics
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SubsysDiag_SubsystemDiagnostics);
            }
        }

        internal static string SummaryPanel_Hint
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SummaryPanel_Hint);
            }
        }

        internal static string SysStatusDiag_FactoryCalibration
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SysStatusDiag_FactoryCalibration);
            }
        }

        internal static string SysStatusDiag_FieldCalibration
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SysStatusDiag_FieldCalibration);
            }
        }

        internal static string SysStatusDiag_FieldCalReferenceInstalled
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SysStatusDiag_FieldCalReferenceInstalled);
            }
        }

        internal static string SysStatusDiag_FieldReference
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SysStatusDiag_FieldReference);
            }
        }

        internal static string SysStatusDiag_Guard
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SysStatusDiag_Guard);
            }
        }

        internal static string SysStatusDiag_IDPROMChecksum
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SysStatusDiag_IDPROMChecksum);
            }
        }

        internal static string SysStatusDiag_MainReference
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SysStatusDiag_MainReference);
            }
        }

        internal static string SysStatusDiag_Status
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SysStatusDiag_Status);
            }
        }

        internal static string SysStatusDiag_SystemStatus
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SysStatusDiag_SystemStatus);
            }
        }

        internal static string TapChanger_CorrectThisNowQuestion
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TapChanger_CorrectThisNowQuestion);
            }
        }

        internal static string TapChanger_NoNeutralPositionDefined
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TapChanger_NoNeutralPositionDefined);
            }
        }

        internal static string TCAR_Wizard_Cancel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TCAR_Wizard_Cancel);
            }
        }

        internal static string TCAR_Wizard_End
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TCAR_Wizard_End);
            }
        }

        internal static string TCAR_Wizard_Label
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TCAR_Wizard_Label);
            }
        }

        internal static string TCAR_Wizard_MultiRow
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TCAR_Wizard_MultiRow);
            }
        }

        internal static string TCAR_Wizard_OK
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TCAR_Wizard_OK);
            }
        }

        internal static string TCAR_Wizard_OneRowWarning
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TCAR_Wizard_OneRowWarning);
            }
        }

        internal static string TCAR_Wizard_Pivot
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TCAR_Wizard_Pivot);
            }
        }

        internal static string TCAR_Wizard_Position
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TCAR_Wizard_Position);
            }
        }

        internal static string TCAR_Wizard_SingleRow
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TCAR_Wizard_SingleRow);
            }
        }

        internal static string TCAR_Wizard_Start
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TCAR_Wizard_Start);
            }
        }

        internal static string TCAR_Wizard_Step
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TCAR_Wizard_Step);
            }
        }

        internal static string TCAR_Wizard_Test_kV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TCAR_Wizard_Test_kV);
            }
        }

        internal static string TCAR_Wizard_Test_V
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TCAR_Wizard_Test_V);
            }
        }

        internal static string TCAR_Wizard_Title
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TCAR_Wizard_Title);
            }
        }

        internal static string TCAR_Wizard_Warning1
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TCAR_Wizard_Warning1);
            }
        }

        internal static string TCAR_Wizard_Warning2
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TCAR_Wizard_Warning2);
            }
        }

        internal static string TestAdmin_AirTemp
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestAdmin_AirTemp);
            }
        }

        internal static string TestAdmin_ApparatusTemp
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestAdmin_ApparatusTemp);
            }
        }

        internal static string TestAdmin_Banner
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestAdmin_Banner);
            }
        }

        internal static string TestAdmin_Banner2
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestAdmin_Banner2);
            }
        }

        internal static string TestAdmin_Banner3
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestAdmin_Banner3);
            }
        }

        internal static string TestAdmin_Copies
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestAdmin_Copies);
            }
        }

        internal static string TestAdmin_CrewSize
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestAdmin_CrewSize);
            }
        }

        internal static string TestAdmin_DateLastTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestAdmin_DateLastTest);
            }
        }

        internal static string TestAdmin_DateResonatorTested
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestAdmin_DateResonatorTested);
            }
        }

        internal static string TestAdmin_Duration
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestAdmin_Duration);
            }
        }

        internal static string TestAdmin_FinalTestConditions
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestAdmin_FinalTestConditions);
            }
        }

        internal static string TestAdmin_FirmwareVersion
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestAdmin_FirmwareVersion);
            }
        }

        internal static string TestAdmin_Humidity
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestAdmin_Humidity);
            }
        }

        internal static string TestAdmin_InitialTestConditions
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestAdmin_InitialTestConditions);
            }
        }

        internal static string TestAdmin_InsBookNum
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestAdmin_InsBookNum);
            }
        }

        internal static string TestAdmin_LastSheetNum
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestAdmin_LastSheetNum);
            }
        }

        internal static string TestAdmin_LineFrequency
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestAdmin_LineFrequency);
            }
        }

        internal static string TestAdmin_M7100
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestAdmin_M7100);
            }
        }

        internal static string TestAdmin_M7200
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestAdmin_M7200);
            }
        }

        internal static string TestAdmin_PositionFound
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestAdmin_PositionFound);
            }
        }

        internal static string TestAdmin_PositionLeft
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestAdmin_PositionLeft);
            }
        }

        internal static string TestAdmin_PurchaseOrder
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestAdmin_PurchaseOrder);
            }
        }

        internal static string TestAdmin_Reason
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestAdmin_Reason);
            }
        }

        internal static string TestAdmin_ResonatorCounter
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestAdmin_ResonatorCounter);
            }
        }

        internal static string TestAdmin_RetestDate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestAdmin_RetestDate);
            }
        }

        internal static string TestAdmin_SFRAVersion
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestAdmin_SFRAVersion);
            }
        }

        internal static string TestAdmin_SheetNum
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestAdmin_SheetNum);
            }
        }

        internal static string TestAdmin_TapChanger
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestAdmin_TapChanger);
            }
        }

        internal static string TestAdmin_TestBay
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestAdmin_TestBay);
            }
        }

        internal static string TestAdmin_Tester
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestAdmin_Tester);
            }
        }

        internal static string TestAdmin_TestSetHVMode
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestAdmin_TestSetHVMode);
            }
        }

        internal static string TestAdmin_TestSetModel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestAdmin_TestSetModel);
            }
        }

        internal static string TestAdmin_TestSetSerialNum
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestAdmin_TestSetSerialNum);
            }
        }

        internal static string TestAdmin_TravelTime
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestAdmin_TravelTime);
            }
        }

        internal static string TestAdmin_Verified
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestAdmin_Verified);
            }
        }

        internal static string TestAdmin_VerifyDate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestAdmin_VerifyDate);
            }
        }

        internal static string TestAdmin_Weather
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestAdmin_Weather);
            }
        }

        internal static string TestAdmin_WorkOrder
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestAdmin_WorkOrder);
            }
        }

        internal static string TestB_CenterConductorVoltageMax
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestB_CenterConductorVoltageMax);
            }
        }

        internal static string TestB_Crosscheck
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestB_Crosscheck);
            }
        }

        internal static string TestB_EnergizedTapVoltageMax
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestB_EnergizedTapVoltageMax);
            }
        }

        internal static string TestBC1C2_BushingDesignation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBC1C2_BushingDesignation);
            }
        }

        internal static string TestBC1C2_Capacitance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBC1C2_Capacitance);
            }
        }

        internal static string TestBC1C2_Conductor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBC1C2_Conductor);
            }
        }

        internal static string TestBC1C2_CorrectedPF
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBC1C2_CorrectedPF);
            }
        }

        internal static string TestBC1C2_Correction
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBC1C2_Correction);
            }
        }

        internal static string TestBC1C2_EnterCorrectC1TestVoltage
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBC1C2_EnterCorrectC1TestVoltage);
            }
        }

        internal static string TestBC1C2_EnterCorrectC2TestVoltage_72kVorLower
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBC1C2_EnterCorrectC2TestVoltage_72kVorLower);
            }
        }

        internal static string TestBC1C2_EnterCorrectC2TestVoltage_GreaterThan72kV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBC1C2_EnterCorrectC2TestVoltage_GreaterThan72kV);
            }
        }

        internal static string TestBC1C2_I
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBC1C2_I);
            }
        }

        internal static string TestBC1C2_ID
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBC1C2_ID);
            }
        }

        internal static string TestBC1C2_Insulation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBC1C2_Insulation);
            }
        }

        internal static string TestBC1C2_Location
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBC1C2_Location);
            }
        }

        internal static string TestBC1C2_Loss
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBC1C2_Loss);
            }
        }

        internal static string TestBC1C2_MeasuredPF
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBC1C2_MeasuredPF);
            }
        }

        internal static string TestBC1C2_MissingBushingNameplateVoltage
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBC1C2_MissingBushingNameplateVoltage);
            }
        }

        internal static string TestBC1C2_MissingOrInvalidVoltageInRows
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBC1C2_MissingOrInvalidVoltageInRows);
            }
        }

        internal static string TestBC1C2_NPCapPf
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBC1C2_NPCapPf);
            }
        }

        internal static string TestBC1C2_NPPF
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBC1C2_NPPF);
            }
        }

        internal static string TestBC1C2_Num
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBC1C2_Num);
            }
        }

        internal static string TestBC1C2_Results
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBC1C2_Results);
            }
        }

        internal static string TestBC1C2_Row(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.TestBC1C2_Row, new object[] { sArg0 });
        }

        internal static string TestBC1C2_SelectDesignatorBeforeTesting
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBC1C2_SelectDesignatorBeforeTesting);
            }
        }

        internal static string TestBC1C2_SelectTerminationBeforeTesting
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBC1C2_SelectTerminationBeforeTesting);
            }
        }

        internal static string TestBC1C2_Setup
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBC1C2_Setup);
            }
        }

        internal static string TestBC1C2_Tap
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBC1C2_Tap);
            }
        }

        internal static string TestBC1C2_V
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBC1C2_V);
            }
        }

        internal static string TestBC_MissingOrInvalidVoltages_72kVorLower
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBC_MissingOrInvalidVoltages_72kVorLower);
            }
        }

        internal static string TestBC_MissingOrInvalidVoltages_GreaterThan72kV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBC_MissingOrInvalidVoltages_GreaterThan72kV);
            }
        }

        internal static string TestBHC_AddTerminationIDOnNameplate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBHC_AddTerminationIDOnNameplate);
            }
        }

        internal static string TestBHC_AmpsHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBHC_AmpsHeader);
            }
        }

        internal static string TestBHC_Bushing
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBHC_Bushing);
            }
        }

        internal static string TestBHC_BushingDesignation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBHC_BushingDesignation);
            }
        }

        internal static string TestBHC_Conductor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBHC_Conductor);
            }
        }

        internal static string TestBHC_ErrorAll
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBHC_ErrorAll);
            }
        }

        internal static string TestBHC_ErrorAnd
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBHC_ErrorAnd);
            }
        }

        internal static string TestBHC_ErrorMultipleValue
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBHC_ErrorMultipleValue);
            }
        }

        internal static string TestBHC_ErrorSingleValue
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBHC_ErrorSingleValue);
            }
        }

        internal static string TestBHC_ErrorSkirt
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBHC_ErrorSkirt);
            }
        }

        internal static string TestBHC_GAR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBHC_GAR);
            }
        }

        internal static string TestBHC_GST
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBHC_GST);
            }
        }

        internal static string TestBHC_HotCollar
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBHC_HotCollar);
            }
        }

        internal static string TestBHC_ID
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBHC_ID);
            }
        }

        internal static string TestBHC_Location
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBHC_Location);
            }
        }

        internal static string TestBHC_Results
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBHC_Results);
            }
        }

        internal static string TestBHC_SerialNum
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBHC_SerialNum);
            }
        }

        internal static string TestBHC_Setup
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBHC_Setup);
            }
        }

        internal static string TestBHC_SkirtNum
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBHC_SkirtNum);
            }
        }

        internal static string TestBHC_TestkV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBHC_TestkV);
            }
        }

        internal static string TestBHC_UST
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBHC_UST);
            }
        }

        internal static string TestBHC_VoltageHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBHC_VoltageHeader);
            }
        }

        internal static string TestBHC_WattsHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestBHC_WattsHeader);
            }
        }

        internal static string TestConfLVR_Current
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestConfLVR_Current);
            }
        }

        internal static string TestConfLVR_ResistanceOut
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestConfLVR_ResistanceOut);
            }
        }

        internal static string TestConfLVR_SpecimenHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestConfLVR_SpecimenHeader);
            }
        }

        internal static string TestConfLVR_VoltageOut
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestConfLVR_VoltageOut);
            }
        }

        internal static string TestDFR_AreYouSureYouWantToChangeTestMode
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_AreYouSureYouWantToChangeTestMode);
            }
        }

        internal static string TestDFR_BaselineTrace
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_BaselineTrace);
            }
        }

        internal static string TestDFR_Bushing
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_Bushing);
            }
        }

        internal static string TestDFR_BushingDesignation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_BushingDesignation);
            }
        }

        internal static string TestDFR_Bushings
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_Bushings);
            }
        }

        internal static string TestDFR_CalcLibraryWaitMsg
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_CalcLibraryWaitMsg);
            }
        }

        internal static string TestDFR_ChangingTestModeWillInvalidateResults
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_ChangingTestModeWillInvalidateResults);
            }
        }

        internal static string TestDFR_CollapseGrid
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_CollapseGrid);
            }
        }

        internal static string TestDFR_Conductivity
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_Conductivity);
            }
        }

        internal static string TestDFR_CurrentR2
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_CurrentR2);
            }
        }

        internal static string TestDFR_CyclePct
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_CyclePct);
            }
        }

        internal static string TestDFR_DeriveHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_DeriveHeader);
            }
        }

        internal static string TestDFR_DFRFastDFRPercentOfCycle
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_DFRFastDFRPercentOfCycle);
            }
        }

        internal static string TestDFR_Enable
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_Enable);
            }
        }

        internal static string TestDFR_EndTemp
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_EndTemp);
            }
        }

        internal static string TestDFR_ExpandGrid
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_ExpandGrid);
            }
        }

        internal static string TestDFR_FastDFR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_FastDFR);
            }
        }

        internal static string TestDFR_FastTestModeResults
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_FastTestModeResults);
            }
        }

        internal static string TestDFR_FitCurve
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_FitCurve);
            }
        }

        internal static string TestDFR_FittedCurveLibraryErrorHeaderMsg
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_FittedCurveLibraryErrorHeaderMsg);
            }
        }

        internal static string TestDFR_FittedCurveLibraryErrorMsg
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_FittedCurveLibraryErrorMsg);
            }
        }

        internal static string TestDFR_Frequencies
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_Frequencies);
            }
        }

        internal static string TestDFR_FrequencyAndUnitLabel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_FrequencyAndUnitLabel);
            }
        }

        internal static string TestDFR_FrequencyLabel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_FrequencyLabel);
            }
        }

        internal static string TestDFR_FrequencyUnitLabel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_FrequencyUnitLabel);
            }
        }

        internal static string TestDFR_GeomCapHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_GeomCapHeader);
            }
        }

        internal static string TestDFR_GeomCapTip
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_GeomCapTip);
            }
        }

        internal static string TestDFR_GeometryGroup
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_GeometryGroup);
            }
        }

        internal static string TestDFR_GetMatLabHere
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_GetMatLabHere);
            }
        }

        internal static string TestDFR_InsertFrequencyTip
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_InsertFrequencyTip);
            }
        }

        internal static string TestDFR_InsulatingFluidGroup
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_InsulatingFluidGroup);
            }
        }

        internal static string TestDFR_InsulationHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_InsulationHeader);
            }
        }

        internal static string TestDFR_InterpolatedPFLabel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_InterpolatedPFLabel);
            }
        }

        internal static string TestDFR_InvalidDerivationModeMsg
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_InvalidDerivationModeMsg);
            }
        }

        internal static string TestDFR_InvalidResultsContinueMsg
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_InvalidResultsContinueMsg);
            }
        }

        internal static string TestDFR_Lab
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_Lab);
            }
        }

        internal static string TestDFR_LinkAnalyze
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_LinkAnalyze);
            }
        }

        internal static string TestDFR_LinkPlot
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_LinkPlot);
            }
        }

        internal static string TestDFR_LinkSetup
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_LinkSetup);
            }
        }

        internal static string TestDFR_LinkTable
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_LinkTable);
            }
        }

        internal static string TestDFR_LookupCurve
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_LookupCurve);
            }
        }

        internal static string TestDFR_MatLabMissingMsg
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_MatLabMissingMsg);
            }
        }

        internal static string TestDFR_MaxMeasurementRange_Channel(object oArg0, string sArg1)
        {
            return Keys_SR.GetString(Keys_SR.TestDFR_MaxMeasurementRange_Channel, new object[] { oArg0, sArg1 });
        }

        internal static string TestDFR_MeasurementDataHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_MeasurementDataHeader);
            }
        }

        internal static string TestDFR_Misc
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_Misc);
            }
        }

        internal static string TestDFR_Miscellaneous
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_Miscellaneous);
            }
        }

        internal static string TestDFR_ModelInputsHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_ModelInputsHeader);
            }
        }

        internal static string TestDFR_Moisture
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_Moisture);
            }
        }

        internal static string TestDFR_MoistureAnalysisWarning
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_MoistureAnalysisWarning);
            }
        }

        internal static string TestDFR_MsgInvalidVoltage
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_MsgInvalidVoltage);
            }
        }

        internal static string TestDFR_None
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_None);
            }
        }

        internal static string TestDFR_NoOverlay
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_NoOverlay);
            }
        }

        internal static string TestDFR_NormalTestModeResults
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_NormalTestModeResults);
            }
        }

        internal static string TestDFR_OpenFileInvalidDtaMsg
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_OpenFileInvalidDtaMsg);
            }
        }

        internal static string TestDFR_OpenFileOverlayTitle
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_OpenFileOverlayTitle);
            }
        }

        internal static string TestDFR_OpenOverlayFile
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_OpenOverlayFile);
            }
        }

        internal static string TestDFR_OutOfRangeLMWA
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_OutOfRangeLMWA);
            }
        }

        internal static string TestDFR_Overall
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_Overall);
            }
        }

        internal static string TestDFR_OverlayTrace
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_OverlayTrace);
            }
        }

        internal static string TestDFR_ParameterHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_ParameterHeader);
            }
        }

        internal static string TestDFR_ParameterValidationMsg
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_ParameterValidationMsg);
            }
        }

        internal static string TestDFR_PFPct
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_PFPct);
            }
        }

        internal static string TestDFR_ResultPlotLegend
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_ResultPlotLegend);
            }
        }

        internal static string TestDFR_RowLabel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_RowLabel);
            }
        }

        internal static string TestDFR_SelectBaselineTip
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_SelectBaselineTip);
            }
        }

        internal static string TestDFR_SelectOverlayTip
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_SelectOverlayTip);
            }
        }

        internal static string TestDFR_SelectTestLabel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_SelectTestLabel);
            }
        }

        internal static string TestDFR_SetupHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_SetupHeader);
            }
        }

        internal static string TestDFR_SolidInsulationGroup
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_SolidInsulationGroup);
            }
        }

        internal static string TestDFR_StartFrequencyHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_StartFrequencyHeader);
            }
        }

        internal static string TestDFR_StartTemp
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_StartTemp);
            }
        }

        internal static string TestDFR_StopFrequencyHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_StopFrequencyHeader);
            }
        }

        internal static string TestDFR_Temperature
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_Temperature);
            }
        }

        internal static string TestDFR_TemperatureHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_TemperatureHeader);
            }
        }

        internal static string TestDFR_TestLeads
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_TestLeads);
            }
        }

        internal static string TestDFR_ThisFile
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_ThisFile);
            }
        }

        internal static string TestDFR_TimeEstimate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_TimeEstimate);
            }
        }

        internal static string TestDFR_ValueHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_ValueHeader);
            }
        }

        internal static string TestDFR_Voltage
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_Voltage);
            }
        }

        internal static string TestDFR_VoltageR2
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_VoltageR2);
            }
        }

        internal static string TestDFR_Waveform
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDFR_Waveform);
            }
        }

        internal static string TestDFR_XFactorAtYHertz(string sArg0, string sArg1)
        {
            return Keys_SR.GetString(Keys_SR.TestDFR_XFactorAtYHertz, new object[] { sArg0, sArg1 });
        }

        internal static string TestDGA_CombGas
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDGA_CombGas);
            }
        }

        internal static string TestDGA_ConfirmDelete
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDGA_ConfirmDelete);
            }
        }

        internal static string TestDGA_EstTSG
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDGA_EstTSG);
            }
        }

        internal static string TestDGA_SampleLoc
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDGA_SampleLoc);
            }
        }

        internal static string TestDGA_TopOilTemp
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDGA_TopOilTemp);
            }
        }

        internal static string TestDGA_TotalGas
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestDGA_TotalGas);
            }
        }

        internal static string TestExCur_ActualkV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestExCur_ActualkV);
            }
        }

        internal static string TestExCur_Amps
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestExCur_Amps);
            }
        }

        internal static string TestExCur_ConnSetup(object oArg0)
        {
            return Keys_SR.GetString(Keys_SR.TestExCur_ConnSetup, new object[] { oArg0 });
        }

        internal static string TestExCur_IncludeInPlot
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestExCur_IncludeInPlot);
            }
        }

        internal static string TestExCur_LC
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestExCur_LC);
            }
        }

        internal static string TestExCur_mAmpsUnit
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestExCur_mAmpsUnit);
            }
        }

        internal static string TestExCur_mWatts
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestExCur_mWatts);
            }
        }

        internal static string TestExCur_mWattsUnit
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestExCur_mWattsUnit);
            }
        }

        internal static string TestExCur_Phase(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.TestExCur_Phase, new object[] { sArg0 });
        }

        internal static string TestExCur_PhaseConn(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.TestExCur_PhaseConn, new object[] { sArg0 });
        }

        internal static string TestExCur_ShowReferences10kV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestExCur_ShowReferences10kV);
            }
        }

        internal static string TestExCur_Watts
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestExCur_Watts);
            }
        }

        internal static string TestExCur_WindingId
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestExCur_WindingId);
            }
        }

        internal static string TestExCur_WindingTap
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestExCur_WindingTap);
            }
        }

        internal static string TestFDS_CannotAddOperatingFrequencyMsg
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestFDS_CannotAddOperatingFrequencyMsg);
            }
        }

        internal static string TestFDS_Current
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestFDS_Current);
            }
        }

        internal static string TestFDS_EnergizeHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestFDS_EnergizeHeader);
            }
        }

        internal static string TestFDS_LabelHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestFDS_LabelHeader);
            }
        }

        internal static string TestFDS_LinkPlot
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestFDS_LinkPlot);
            }
        }

        internal static string TestFDS_LinkSetup
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestFDS_LinkSetup);
            }
        }

        internal static string TestFDS_LinkTable
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestFDS_LinkTable);
            }
        }

        internal static string TestFDS_MeasureHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestFDS_MeasureHeader);
            }
        }

        internal static string TestFDS_PF
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestFDS_PF);
            }
        }

        internal static string TestFDS_SelectTestLabel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestFDS_SelectTestLabel);
            }
        }

        internal static string TestFDS_StartFrequencyHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestFDS_StartFrequencyHeader);
            }
        }

        internal static string TestFDS_StartOrStopFrequencyOutOfRange
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestFDS_StartOrStopFrequencyOutOfRange);
            }
        }

        internal static string TestFDS_StopFrequencyHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestFDS_StopFrequencyHeader);
            }
        }

        internal static string TestFDS_TestCompletedHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestFDS_TestCompletedHeader);
            }
        }

        internal static string TestFDS_TestkVMustBeXtoY
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestFDS_TestkVMustBeXtoY);
            }
        }

        internal static string TestFDS_TestV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestFDS_TestV);
            }
        }

        internal static string TestFDS_VoltageXToYForFrequencyXtoY
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestFDS_VoltageXToYForFrequencyXtoY);
            }
        }

        internal static string TestHist_NoBushingTests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestHist_NoBushingTests);
            }
        }

        internal static string TestHist_NoCapacitorTests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestHist_NoCapacitorTests);
            }
        }

        internal static string TestHist_NoContactResistanceTests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestHist_NoContactResistanceTests);
            }
        }

        internal static string TestHist_NoDfrTests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestHist_NoDfrTests);
            }
        }

        internal static string TestHist_NoDiagnosticTests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestHist_NoDiagnosticTests);
            }
        }

        internal static string TestHist_NoExcitingCurrentTests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestHist_NoExcitingCurrentTests);
            }
        }

        internal static string TestHist_NoHotCollarTests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestHist_NoHotCollarTests);
            }
        }

        internal static string TestHist_NoInsulationFluidTests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestHist_NoInsulationFluidTests);
            }
        }

        internal static string TestHist_NoLVTTRatioTests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestHist_NoLVTTRatioTests);
            }
        }

        internal static string TestHist_NoObsaroRatioTests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestHist_NoObsaroRatioTests);
            }
        }

        internal static string TestHist_NoOverallTests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestHist_NoOverallTests);
            }
        }

        internal static string TestHist_NoSurgeArresterTests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestHist_NoSurgeArresterTests);
            }
        }

        internal static string TestHist_NoTerminationTests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestHist_NoTerminationTests);
            }
        }

        internal static string TestHist_NoTurnsRatioTests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestHist_NoTurnsRatioTests);
            }
        }

        internal static string TestKneepoint_Current
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestKneepoint_Current);
            }
        }

        internal static string TestKneepoint_MsgInvalidCurrent
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestKneepoint_MsgInvalidCurrent);
            }
        }

        internal static string TestKneepoint_MsgInvalidVoltage
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestKneepoint_MsgInvalidVoltage);
            }
        }

        internal static string TestM7WindingResistance_Current
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestM7WindingResistance_Current);
            }
        }

        internal static string TestM7WindingResistance_Delta
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestM7WindingResistance_Delta);
            }
        }

        internal static string TestM7WindingResistance_LinkCommon
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestM7WindingResistance_LinkCommon);
            }
        }

        internal static string TestM7WindingResistance_LinkFirstTerminals
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestM7WindingResistance_LinkFirstTerminals);
            }
        }

        internal static string TestM7WindingResistance_LinkHVWinding
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestM7WindingResistance_LinkHVWinding);
            }
        }

        internal static string TestM7WindingResistance_LinkLVWinding
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestM7WindingResistance_LinkLVWinding);
            }
        }

        internal static string TestM7WindingResistance_LinkSecondTerminals
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestM7WindingResistance_LinkSecondTerminals);
            }
        }

        internal static string TestM7WindingResistance_LinkSeries
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestM7WindingResistance_LinkSeries);
            }
        }

        internal static string TestM7WindingResistance_LinkTVWinding
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestM7WindingResistance_LinkTVWinding);
            }
        }

        internal static string TestM7WindingResistance_NeutralConn
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestM7WindingResistance_NeutralConn);
            }
        }

        internal static string TestM7WindingResistance_NeutralPrimeConn
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestM7WindingResistance_NeutralPrimeConn);
            }
        }

        internal static string TestM7WindingResistance_PhAConn
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestM7WindingResistance_PhAConn);
            }
        }

        internal static string TestM7WindingResistance_PhAPrimeConn
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestM7WindingResistance_PhAPrimeConn);
            }
        }

        internal static string TestM7WindingResistance_PhBConn
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestM7WindingResistance_PhBConn);
            }
        }

        internal static string TestM7WindingResistance_PhBPrimeConn
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestM7WindingResistance_PhBPrimeConn);
            }
        }

        internal static string TestM7WindingResistance_PhCConn
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestM7WindingResistance_PhCConn);
            }
        }

        internal static string TestM7WindingResistance_PhCPrimeConn
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestM7WindingResistance_PhCPrimeConn);
            }
        }

        internal static string TestM7WindingResistance_Plot
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestM7WindingResistance_Plot);
            }
        }

        internal static string TestM7WindingResistance_R
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestM7WindingResistance_R);
            }
        }

        internal static string TestM7WindingResistance_Results
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestM7WindingResistance_Results);
            }
        }

        internal static string TestM7WindingResistance_RTCF
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestM7WindingResistance_RTCF);
            }
        }

        internal static string TestM7WindingResistance_Setup
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestM7WindingResistance_Setup);
            }
        }

        internal static string TestM7WindingResistance_TemperatureRise
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestM7WindingResistance_TemperatureRise);
            }
        }

        internal static string TestM7WindingResistance_WindingMaterial
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestM7WindingResistance_WindingMaterial);
            }
        }

        internal static string TestMisc_Connection
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestMisc_Connection);
            }
        }

        internal static string TestMisc_CoreGround
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestMisc_CoreGround);
            }
        }

        internal static string TestMisc_InsResistance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestMisc_InsResistance);
            }
        }

        internal static string TestMisc_Manufacturer
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestMisc_Manufacturer);
            }
        }

        internal static string TestMisc_Mohms
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestMisc_Mohms);
            }
        }

        internal static string TestMisc_PI
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestMisc_PI);
            }
        }

        internal static string TestMisc_SerialNum
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestMisc_SerialNum);
            }
        }

        internal static string TestMisc_T1
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestMisc_T1);
            }
        }

        internal static string TestMisc_T2
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestMisc_T2);
            }
        }

        internal static string TestMisc_Volts
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestMisc_Volts);
            }
        }

        internal static string TestOilQual_ASTMD1816
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestOilQual_ASTMD1816);
            }
        }

        internal static string TestOilQual_ASTMD877
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestOilQual_ASTMD877);
            }
        }

        internal static string TestOilQual_Color
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestOilQual_Color);
            }
        }

        internal static string TestOilQual_ConfirmDelete
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestOilQual_ConfirmDelete);
            }
        }

        internal static string TestOilQual_IFT
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestOilQual_IFT);
            }
        }

        internal static string TestOilQual_NeutralNo
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestOilQual_NeutralNo);
            }
        }

        internal static string TestOilQual_PartMl
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestOilQual_PartMl);
            }
        }

        internal static string TestOilQual_PctPF100C
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestOilQual_PctPF100C);
            }
        }

        internal static string TestOilQual_PctPF25C
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestOilQual_PctPF25C);
            }
        }

        internal static string TestOilQual_SampleLoc
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestOilQual_SampleLoc);
            }
        }

        internal static string TestOilQual_SpecGravity
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestOilQual_SpecGravity);
            }
        }

        internal static string TestOilQual_WaterContent
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestOilQual_WaterContent);
            }
        }

        internal static string TestOltcDRM_MeasuredValue
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestOltcDRM_MeasuredValue);
            }
        }

        internal static string TestOltcDRM_PhaseXMeasurementUnits(string sArg0, string sArg1)
        {
            return Keys_SR.GetString(Keys_SR.TestOltcDRM_PhaseXMeasurementUnits, new object[] { sArg0, sArg1 });
        }

        internal static string TestOltcDRM_TapChangerPosition
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestOltcDRM_TapChangerPosition);
            }
        }

        internal static string TestOltcDRM_TimeMilliSeconds
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestOltcDRM_TimeMilliSeconds);
            }
        }

        internal static string TestPlan_AddTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlan_AddTest);
            }
        }

        internal static string TestPlan_DC_VoltageOutOfRange
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlan_DC_VoltageOutOfRange);
            }
        }

        internal static string TestPlan_DeleteTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlan_DeleteTest);
            }
        }

        internal static string TestPlan_HV_kVOutOfRange
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlan_HV_kVOutOfRange);
            }
        }

        internal static string TestPlan_LineSyncExternalSource
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlan_LineSyncExternalSource);
            }
        }

        internal static string TestPlan_LV_AmpsOutOfRange
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlan_LV_AmpsOutOfRange);
            }
        }

        internal static string TestPlan_LV_VoltsOutOfRange
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlan_LV_VoltsOutOfRange);
            }
        }

        internal static string TestPlan_MustSpecifyDETCPosition
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlan_MustSpecifyDETCPosition);
            }
        }

        internal static string TestPlan_MustSpecifyOLTCPosition
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlan_MustSpecifyOLTCPosition);
            }
        }

        internal static string TestPlan_PhasorDiagramRequired
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlan_PhasorDiagramRequired);
            }
        }

        internal static string TestPlan_PleaseCorrectRow
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlan_PleaseCorrectRow);
            }
        }

        internal static string TestPlan_PleaseCorrectRows
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlan_PleaseCorrectRows);
            }
        }

        internal static string TestPlan_ProblemsFound
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlan_ProblemsFound);
            }
        }

        internal static string TestPlanArrest_Amps
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanArrest_Amps);
            }
        }

        internal static string TestPlanArrest_Arresters
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanArrest_Arresters);
            }
        }

        internal static string TestPlanArrest_ConfirmDelete
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanArrest_ConfirmDelete);
            }
        }

        internal static string TestPlanArrest_Location
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanArrest_Location);
            }
        }

        internal static string TestPlanArrest_Manufacturer
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanArrest_Manufacturer);
            }
        }

        internal static string TestPlanArrest_MultipleInvalid
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanArrest_MultipleInvalid);
            }
        }

        internal static string TestPlanArrest_NoArrestersDefined
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanArrest_NoArrestersDefined);
            }
        }

        internal static string TestPlanArrest_NoTestRowsAdded
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanArrest_NoTestRowsAdded);
            }
        }

        internal static string TestPlanArrest_Num
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanArrest_Num);
            }
        }

        internal static string TestPlanArrest_OneInvalid
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanArrest_OneInvalid);
            }
        }

        internal static string TestPlanArrest_RatedV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanArrest_RatedV);
            }
        }

        internal static string TestPlanArrest_Results
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanArrest_Results);
            }
        }

        internal static string TestPlanArrest_SelectPhaseToAdd
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanArrest_SelectPhaseToAdd);
            }
        }

        internal static string TestPlanArrest_SerialNumber
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanArrest_SerialNumber);
            }
        }

        internal static string TestPlanArrest_StackOrder
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanArrest_StackOrder);
            }
        }

        internal static string TestPlanArrest_TestMode
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanArrest_TestMode);
            }
        }

        internal static string TestPlanArrest_TestTV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanArrest_TestTV);
            }
        }

        internal static string TestPlanArrest_Watts
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanArrest_Watts);
            }
        }

        internal static string TestPlanArrestSO_MultipleInvalid
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanArrestSO_MultipleInvalid);
            }
        }

        internal static string TestPlanArrestSO_OneInvalid
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanArrestSO_OneInvalid);
            }
        }

        internal static string TestPlanCapacitor_Capacitor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanCapacitor_Capacitor);
            }
        }

        internal static string TestPlanCapacitor_CorrectedPF
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanCapacitor_CorrectedPF);
            }
        }

        internal static string TestPlanCapacitor_ID
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanCapacitor_ID);
            }
        }

        internal static string TestPlanCapacitor_mA
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanCapacitor_mA);
            }
        }

        internal static string TestPlanCapacitor_MeasuredCapacitance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanCapacitor_MeasuredCapacitance);
            }
        }

        internal static string TestPlanCapacitor_MeasuredPF
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanCapacitor_MeasuredPF);
            }
        }

        internal static string TestPlanCapacitor_MultipleMissingIDs
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanCapacitor_MultipleMissingIDs);
            }
        }

        internal static string TestPlanCapacitor_MultipleMissingPhases
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanCapacitor_MultipleMissingPhases);
            }
        }

        internal static string TestPlanCapacitor_MultipleMissingVoltages
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanCapacitor_MultipleMissingVoltages);
            }
        }

        internal static string TestPlanCapacitor_Nameplate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanCapacitor_Nameplate);
            }
        }

        internal static string TestPlanCapacitor_NameplateCapacitance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanCapacitor_NameplateCapacitance);
            }
        }

        internal static string TestPlanCapacitor_NameplatePF
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanCapacitor_NameplatePF);
            }
        }

        internal static string TestPlanCapacitor_OneMissingID
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanCapacitor_OneMissingID);
            }
        }

        internal static string TestPlanCapacitor_OneMissingPhase
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanCapacitor_OneMissingPhase);
            }
        }

        internal static string TestPlanCapacitor_OneMissingVoltage
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanCapacitor_OneMissingVoltage);
            }
        }

        internal static string TestPlanCapacitor_Phase
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanCapacitor_Phase);
            }
        }

        internal static string TestPlanCapacitor_PowerFactor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanCapacitor_PowerFactor);
            }
        }

        internal static string TestPlanCapacitor_Results
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanCapacitor_Results);
            }
        }

        internal static string TestPlanCapacitor_RowNumber
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanCapacitor_RowNumber);
            }
        }

        internal static string TestPlanCapacitor_SerialNumber
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanCapacitor_SerialNumber);
            }
        }

        internal static string TestPlanCapacitor_TestkV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanCapacitor_TestkV);
            }
        }

        internal static string TestPlanCapacitor_Watts
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanCapacitor_Watts);
            }
        }

        internal static string TestPlanCTTR_Banner
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanCTTR_Banner);
            }
        }

        internal static string TestPlanDemag_AmpsDC
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDemag_AmpsDC);
            }
        }

        internal static string TestPlanDemag_Completed
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDemag_Completed);
            }
        }

        internal static string TestPlanDemag_ContinueDemagBtn
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDemag_ContinueDemagBtn);
            }
        }

        internal static string TestPlanDemag_EnterValueThenRetry
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDemag_EnterValueThenRetry);
            }
        }

        internal static string TestPlanDemag_F2Dialog_Run
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDemag_F2Dialog_Run);
            }
        }

        internal static string TestPlanDemag_F2Dialog_SingleRowExample
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDemag_F2Dialog_SingleRowExample);
            }
        }

        internal static string TestPlanDemag_F2Dialog_Title
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDemag_F2Dialog_Title);
            }
        }

        internal static string TestPlanDemag_Label
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDemag_Label);
            }
        }

        internal static string TestPlanDemag_Label_AC_V
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDemag_Label_AC_V);
            }
        }

        internal static string TestPlanDemag_Label_DC_I
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDemag_Label_DC_I);
            }
        }

        internal static string TestPlanDemag_MissingRatedkV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDemag_MissingRatedkV);
            }
        }

        internal static string TestPlanDemag_NameplateConfigurationNotSet
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDemag_NameplateConfigurationNotSet);
            }
        }

        internal static string TestPlanDemag_PerformDemagBtn
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDemag_PerformDemagBtn);
            }
        }

        internal static string TestPlanDemag_StopDemagBtn
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDemag_StopDemagBtn);
            }
        }

        internal static string TestPlanDemag_TestLeadsCannotBeSame
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDemag_TestLeadsCannotBeSame);
            }
        }

        internal static string TestPlanDemag_TestLeadsNotSelected
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDemag_TestLeadsNotSelected);
            }
        }

        internal static string TestPlanDemag_VoltsAC
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDemag_VoltsAC);
            }
        }

        internal static string TestPlanDemag_VoltsDC
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDemag_VoltsDC);
            }
        }

        internal static string TestPlanDiag_Amps
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDiag_Amps);
            }
        }

        internal static string TestPlanDiag_Banner
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDiag_Banner);
            }
        }

        internal static string TestPlanDiag_ConfirmDelete
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDiag_ConfirmDelete);
            }
        }

        internal static string TestPlanDiag_CorrectedPF
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDiag_CorrectedPF);
            }
        }

        internal static string TestPlanDiag_Energize
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDiag_Energize);
            }
        }

        internal static string TestPlanDiag_ErrorAll
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDiag_ErrorAll);
            }
        }

        internal static string TestPlanDiag_ErrorAnd
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDiag_ErrorAnd);
            }
        }

        internal static string TestPlanDiag_ErrorCircuit
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDiag_ErrorCircuit);
            }
        }

        internal static string TestPlanDiag_ErrorTwoValues
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDiag_ErrorTwoValues);
            }
        }

        internal static string TestPlanDiag_M4100Mode
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDiag_M4100Mode);
            }
        }

        internal static string TestPlanDiag_Measure
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDiag_Measure);
            }
        }

        internal static string TestPlanDiag_MeasuredPF
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDiag_MeasuredPF);
            }
        }

        internal static string TestPlanDiag_Num
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDiag_Num);
            }
        }

        internal static string TestPlanDiag_Results
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDiag_Results);
            }
        }

        internal static string TestPlanDiag_Setup
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDiag_Setup);
            }
        }

        internal static string TestPlanDiag_Specimen
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDiag_Specimen);
            }
        }

        internal static string TestPlanDiag_Watts
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDiag_Watts);
            }
        }

        internal static string TestPlanDR_Accuracy
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDR_Accuracy);
            }
        }

        internal static string TestPlanDR_AccuracyOnePointTwo
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDR_AccuracyOnePointTwo);
            }
        }

        internal static string TestPlanDR_AccuracyZeroPointThree
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDR_AccuracyZeroPointThree);
            }
        }

        internal static string TestPlanDR_Cal
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDR_Cal);
            }
        }

        internal static string TestPlanDR_ChangeAllVoltsTitle
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDR_ChangeAllVoltsTitle);
            }
        }

        internal static string TestPlanDR_ChangeTestV(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.TestPlanDR_ChangeTestV, new object[] { sArg0 });
        }

        internal static string TestPlanDR_ConfirmDelete
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDR_ConfirmDelete);
            }
        }

        internal static string TestPlanDR_ConnectionsBanner
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDR_ConnectionsBanner);
            }
        }

        internal static string TestPlanDR_Conns(object oArg0)
        {
            return Keys_SR.GetString(Keys_SR.TestPlanDR_Conns, new object[] { oArg0 });
        }

        internal static string TestPlanDR_Continue
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDR_Continue);
            }
        }

        internal static string TestPlanDR_Inputs
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDR_Inputs);
            }
        }

        internal static string TestPlanDR_MaxLimit
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDR_MaxLimit);
            }
        }

        internal static string TestPlanDR_MinLimit
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDR_MinLimit);
            }
        }

        internal static string TestPlanDR_MissingOneAmpsValue
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDR_MissingOneAmpsValue);
            }
        }

        internal static string TestPlanDR_MissingOneVoltage
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDR_MissingOneVoltage);
            }
        }

        internal static string TestPlanDR_MissingTrueCap
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDR_MissingTrueCap);
            }
        }

        internal static string TestPlanDR_MustSpecifyNameplateWindings
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDR_MustSpecifyNameplateWindings);
            }
        }

        internal static string TestPlanDR_NameplateAmps
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDR_NameplateAmps);
            }
        }

        internal static string TestPlanDR_NoVoltNoCalc
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDR_NoVoltNoCalc);
            }
        }

        internal static string TestPlanDR_NPVolts
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDR_NPVolts);
            }
        }

        internal static string TestPlanDR_Num
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDR_Num);
            }
        }

        internal static string TestPlanDR_PercentDeviation(object oArg0)
        {
            return Keys_SR.GetString(Keys_SR.TestPlanDR_PercentDeviation, new object[] { oArg0 });
        }

        internal static string TestPlanDR_PercentDeviationLabel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDR_PercentDeviationLabel);
            }
        }

        internal static string TestPlanDR_PhaseID
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDR_PhaseID);
            }
        }

        internal static string TestPlanDR_ProblemsFoundInRows
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDR_ProblemsFoundInRows);
            }
        }

        internal static string TestPlanDR_Ratio(object oArg0)
        {
            return Keys_SR.GetString(Keys_SR.TestPlanDR_Ratio, new object[] { oArg0 });
        }

        internal static string TestPlanDR_RatioLabel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDR_RatioLabel);
            }
        }

        internal static string TestPlanDR_Results
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDR_Results);
            }
        }

        internal static string TestPlanDR_RunRatioTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDR_RunRatioTest);
            }
        }

        internal static string TestPlanDR_SameTapChangerSettings
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDR_SameTapChangerSettings);
            }
        }

        internal static string TestPlanDR_SelectTestPhases
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDR_SelectTestPhases);
            }
        }

        internal static string TestPlanDR_Tap
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDR_Tap);
            }
        }

        internal static string TestPlanDR_TestkVMissing
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDR_TestkVMissing);
            }
        }

        internal static string TestPlanDR_Var
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDR_Var);
            }
        }

        internal static string TestPlanDR_VRMissingkV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDR_VRMissingkV);
            }
        }

        internal static string TestPlanDR_VRMissingVoltage
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDR_VRMissingVoltage);
            }
        }

        internal static string TestPlanDR_WCapacitance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDR_WCapacitance);
            }
        }

        internal static string TestPlanDR_WindingID
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanDR_WindingID);
            }
        }

        internal static string TestPlanExcitationCurrent_TestNotSupportedForWindings
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanExcitationCurrent_TestNotSupportedForWindings);
            }
        }

        internal static string TestPlanHist_Banner(object oArg0)
        {
            return Keys_SR.GetString(Keys_SR.TestPlanHist_Banner, new object[] { oArg0 });
        }

        internal static string TestPlanHist_BreakerCR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanHist_BreakerCR);
            }
        }

        internal static string TestPlanHist_BushingOrInsulation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanHist_BushingOrInsulation);
            }
        }

        internal static string TestPlanHist_Capacitance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanHist_Capacitance);
            }
        }

        internal static string TestPlanHist_Capacitor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanHist_Capacitor);
            }
        }

        internal static string TestPlanHist_CapCorrected
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanHist_CapCorrected);
            }
        }

        internal static string TestPlanHist_CapMeasured
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanHist_CapMeasured);
            }
        }

        internal static string TestPlanHist_ConfigurableCR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanHist_ConfigurableCR);
            }
        }

        internal static string TestPlanHist_ConfigurablePF
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanHist_ConfigurablePF);
            }
        }

        internal static string TestPlanHist_Current
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanHist_Current);
            }
        }

        internal static string TestPlanHist_Date
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanHist_Date);
            }
        }

        internal static string TestPlanHist_DisplayFor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanHist_DisplayFor);
            }
        }

        internal static string TestPlanHist_ExcitingCurrent
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanHist_ExcitingCurrent);
            }
        }

        internal static string TestPlanHist_ExternalReference
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanHist_ExternalReference);
            }
        }

        internal static string TestPlanHist_HotCollar
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanHist_HotCollar);
            }
        }

        internal static string TestPlanHist_ID
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanHist_ID);
            }
        }

        internal static string TestPlanHist_InsulationFluid
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanHist_InsulationFluid);
            }
        }

        internal static string TestPlanHist_Label
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanHist_Label);
            }
        }

        internal static string TestPlanHist_LC
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanHist_LC);
            }
        }

        internal static string TestPlanHist_Mfg
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanHist_Mfg);
            }
        }

        internal static string TestPlanHist_MiscOverall
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanHist_MiscOverall);
            }
        }

        internal static string TestPlanHist_Mode
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanHist_Mode);
            }
        }

        internal static string TestPlanHist_ObsaroRatio
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanHist_ObsaroRatio);
            }
        }

        internal static string TestPlanHist_Overall
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanHist_Overall);
            }
        }

        internal static string TestPlanHist_PoleOrInsulation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanHist_PoleOrInsulation);
            }
        }

        internal static string TestPlanHist_Power
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanHist_Power);
            }
        }

        internal static string TestPlanHist_RatedV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanHist_RatedV);
            }
        }

        internal static string TestPlanHist_Resistance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanHist_Resistance);
            }
        }

        internal static string TestPlanHist_Results
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanHist_Results);
            }
        }

        internal static string TestPlanHist_RM
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanHist_RM);
            }
        }

        internal static string TestPlanHist_SelBushing
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanHist_SelBushing);
            }
        }

        internal static string TestPlanHist_SelCapacitor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanHist_SelCapacitor);
            }
        }

        internal static string TestPlanHist_SelLocation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanHist_SelLocation);
            }
        }

        internal static string TestPlanHist_SelTaps
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanHist_SelTaps);
            }
        }

        internal static string TestPlanHist_SerNum
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanHist_SerNum);
            }
        }

        internal static string TestPlanHist_ShowTestForDate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanHist_ShowTestForDate);
            }
        }

        internal static string TestPlanHist_Skirt
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanHist_Skirt);
            }
        }

        internal static string TestPlanHist_Specimen
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanHist_Specimen);
            }
        }

        internal static string TestPlanHist_SurgeArrester
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanHist_SurgeArrester);
            }
        }

        internal static string TestPlanHist_Temp
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanHist_Temp);
            }
        }

        internal static string TestPlanHist_Termination
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanHist_Termination);
            }
        }

        internal static string TestPlanHist_TerminationOrInsulation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanHist_TerminationOrInsulation);
            }
        }

        internal static string TestPlanHist_TestRow
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanHist_TestRow);
            }
        }

        internal static string TestPlanHist_TurnsRatio
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanHist_TurnsRatio);
            }
        }

        internal static string TestPlanInsFluid_Amps
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanInsFluid_Amps);
            }
        }

        internal static string TestPlanInsFluid_CombinedGas
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanInsFluid_CombinedGas);
            }
        }

        internal static string TestPlanInsFluid_ConfirmDelete
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanInsFluid_ConfirmDelete);
            }
        }

        internal static string TestPlanInsFluid_Correction
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanInsFluid_Correction);
            }
        }

        internal static string TestPlanInsFluid_ErrorAll
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanInsFluid_ErrorAll);
            }
        }

        internal static string TestPlanInsFluid_ErrorAnd
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanInsFluid_ErrorAnd);
            }
        }

        internal static string TestPlanInsFluid_ErrorLocation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanInsFluid_ErrorLocation);
            }
        }

        internal static string TestPlanInsFluid_ErrorMultipleValue
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanInsFluid_ErrorMultipleValue);
            }
        }

        internal static string TestPlanInsFluid_ErrorSingleValue
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanInsFluid_ErrorSingleValue);
            }
        }

        internal static string TestPlanInsFluid_ErrorTemp
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanInsFluid_ErrorTemp);
            }
        }

        internal static string TestPlanInsFluid_ErrorTestKV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanInsFluid_ErrorTestKV);
            }
        }

        internal static string TestPlanInsFluid_Inputs
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanInsFluid_Inputs);
            }
        }

        internal static string TestPlanInsFluid_Num
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanInsFluid_Num);
            }
        }

        internal static string TestPlanInsFluid_O2Content
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanInsFluid_O2Content);
            }
        }

        internal static string TestPlanInsFluid_PFCorrected
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanInsFluid_PFCorrected);
            }
        }

        internal static string TestPlanInsFluid_PFMeasured
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanInsFluid_PFMeasured);
            }
        }

        internal static string TestPlanInsFluid_Results
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanInsFluid_Results);
            }
        }

        internal static string TestPlanInsFluid_SampleLoc
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanInsFluid_SampleLoc);
            }
        }

        internal static string TestPlanInsFluid_Temp
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanInsFluid_Temp);
            }
        }

        internal static string TestPlanInsFluid_TestV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanInsFluid_TestV);
            }
        }

        internal static string TestPlanInsFluid_Watts
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanInsFluid_Watts);
            }
        }

        internal static string TestPlanLabel_ACVoltage
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanLabel_ACVoltage);
            }
        }

        internal static string TestPlanLabel_Circuit
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanLabel_Circuit);
            }
        }

        internal static string TestPlanLabel_Current
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanLabel_Current);
            }
        }

        internal static string TestPlanLabel_DCVoltage
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanLabel_DCVoltage);
            }
        }

        internal static string TestPlanLabel_Frequency
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanLabel_Frequency);
            }
        }

        internal static string TestPlanLabel_Heading
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanLabel_Heading);
            }
        }

        internal static string TestPlanLabel_MaxVoltage
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanLabel_MaxVoltage);
            }
        }

        internal static string TestPlanLabel_NoDfrTests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanLabel_NoDfrTests);
            }
        }

        internal static string TestPlanLabel_TargetFrequency
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanLabel_TargetFrequency);
            }
        }

        internal static string TestPlanLabel_TestType
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanLabel_TestType);
            }
        }

        internal static string TestPlanLabel_Voltage
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanLabel_Voltage);
            }
        }

        internal static string TestPlanLabel_YesPercentOfCycle
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanLabel_YesPercentOfCycle);
            }
        }

        internal static string TestPlanList_ConductedThisSess
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanList_ConductedThisSess);
            }
        }

        internal static string TestPlanList_Names
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanList_Names);
            }
        }

        internal static string TestPlanList_SessionsWithResults
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanList_SessionsWithResults);
            }
        }

        internal static string TestPlanList_SweepFrequencyResponseAnalyzer
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanList_SweepFrequencyResponseAnalyzer);
            }
        }

        internal static string TestPlanLReact_3PhaseEquivalent
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanLReact_3PhaseEquivalent);
            }
        }

        internal static string TestPlanLReact_BenchAvg
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanLReact_BenchAvg);
            }
        }

        internal static string TestPlanLReact_BenchChange
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanLReact_BenchChange);
            }
        }

        internal static string TestPlanLReact_Benchmark
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanLReact_Benchmark);
            }
        }

        internal static string TestPlanLReact_Current
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanLReact_Current);
            }
        }

        internal static string TestPlanLReact_DefaultRecommendedAmps
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanLReact_DefaultRecommendedAmps);
            }
        }

        internal static string TestPlanLReact_Inductance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanLReact_Inductance);
            }
        }

        internal static string TestPlanLReact_MissingConfigOrNumPhases
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanLReact_MissingConfigOrNumPhases);
            }
        }

        internal static string TestPlanLReact_MustSelectTapChanger
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanLReact_MustSelectTapChanger);
            }
        }

        internal static string TestPlanLReact_NoLRRecords
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanLReact_NoLRRecords);
            }
        }

        internal static string TestPlanLReact_PctReactance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanLReact_PctReactance);
            }
        }

        internal static string TestPlanLReact_PerPhaseDelta
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanLReact_PerPhaseDelta);
            }
        }

        internal static string TestPlanLReact_PerPhaseTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanLReact_PerPhaseTest);
            }
        }

        internal static string TestPlanLReact_PerPhaseWye
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanLReact_PerPhaseWye);
            }
        }

        internal static string TestPlanLReact_Phase
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanLReact_Phase);
            }
        }

        internal static string TestPlanLReact_Reactance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanLReact_Reactance);
            }
        }

        internal static string TestPlanLReact_ReactanceTitle
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanLReact_ReactanceTitle);
            }
        }

        internal static string TestPlanLReact_RecommendedAmps
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanLReact_RecommendedAmps);
            }
        }

        internal static string TestPlanLReact_Resistance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanLReact_Resistance);
            }
        }

        internal static string TestPlanLReact_Results
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanLReact_Results);
            }
        }

        internal static string TestPlanLReact_Setup
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanLReact_Setup);
            }
        }

        internal static string TestPlanLReact_SinglePhase
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanLReact_SinglePhase);
            }
        }

        internal static string TestPlanLReact_TapChangerHeading
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanLReact_TapChangerHeading);
            }
        }

        internal static string TestPlanLReact_TestMode
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanLReact_TestMode);
            }
        }

        internal static string TestPlanLReact_TestPhase
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanLReact_TestPhase);
            }
        }

        internal static string TestPlanLReact_ThreePhaseEquivalentTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanLReact_ThreePhaseEquivalentTest);
            }
        }

        internal static string TestPlanLReact_VoltageOut
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanLReact_VoltageOut);
            }
        }

        internal static string TestPlanLReact_Warning
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanLReact_Warning);
            }
        }

        internal static string TestPlanLReact_Watts
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanLReact_Watts);
            }
        }

        internal static string TestPlanMiscOverall_ConfirmDelete
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanMiscOverall_ConfirmDelete);
            }
        }

        internal static string TestPlanMiscOverall_LineConfiguration
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanMiscOverall_LineConfiguration);
            }
        }

        internal static string TestPlanMiscOverall_LineConfigurationWarning
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanMiscOverall_LineConfigurationWarning);
            }
        }

        internal static string TestPlanMiscOverall_TestV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanMiscOverall_TestV);
            }
        }

        internal static string TestPlanObsaroDC_10_Minutes
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanObsaroDC_10_Minutes);
            }
        }

        internal static string TestPlanObsaroDC_1_Minute
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanObsaroDC_1_Minute);
            }
        }

        internal static string TestPlanObsaroDC_Connected
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanObsaroDC_Connected);
            }
        }

        internal static string TestPlanObsaroDC_Core
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanObsaroDC_Core);
            }
        }

        internal static string TestPlanObsaroDC_CoreFrame
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanObsaroDC_CoreFrame);
            }
        }

        internal static string TestPlanObsaroDC_CoreGroundPos
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanObsaroDC_CoreGroundPos);
            }
        }

        internal static string TestPlanObsaroDC_Disconnected
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanObsaroDC_Disconnected);
            }
        }

        internal static string TestPlanObsaroDC_GroundStrap
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanObsaroDC_GroundStrap);
            }
        }

        internal static string TestPlanObsaroDC_HVWinding
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanObsaroDC_HVWinding);
            }
        }

        internal static string TestPlanObsaroDC_I
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanObsaroDC_I);
            }
        }

        internal static string TestPlanObsaroDC_InsulationSystem
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanObsaroDC_InsulationSystem);
            }
        }

        internal static string TestPlanObsaroDC_LVWinding
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanObsaroDC_LVWinding);
            }
        }

        internal static string TestPlanObsaroDC_Notes
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanObsaroDC_Notes);
            }
        }

        internal static string TestPlanObsaroDC_O
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanObsaroDC_O);
            }
        }

        internal static string TestPlanObsaroDC_PI
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanObsaroDC_PI);
            }
        }

        internal static string TestPlanObsaroDC_Ratings
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanObsaroDC_Ratings);
            }
        }

        internal static string TestPlanObsaroDC_RCORR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanObsaroDC_RCORR);
            }
        }

        internal static string TestPlanObsaroDC_Results
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanObsaroDC_Results);
            }
        }

        internal static string TestPlanObsaroDC_Setup
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanObsaroDC_Setup);
            }
        }

        internal static string TestPlanObsaroDC_TCF
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanObsaroDC_TCF);
            }
        }

        internal static string TestPlanObsaroDC_Voltage
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanObsaroDC_Voltage);
            }
        }

        internal static string TestPlanObsaroTTR_TestNotSupportedForWindings
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanObsaroTTR_TestNotSupportedForWindings);
            }
        }

        internal static string TestPlanOverall_All
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_All);
            }
        }

        internal static string TestPlanOverall_Amps
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_Amps);
            }
        }

        internal static string TestPlanOverall_ApplyBtnLabel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_ApplyBtnLabel);
            }
        }

        internal static string TestPlanOverall_Breaker
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_Breaker);
            }
        }

        internal static string TestPlanOverall_Cap
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_Cap);
            }
        }

        internal static string TestPlanOverall_Capacitance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_Capacitance);
            }
        }

        internal static string TestPlanOverall_CH
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_CH);
            }
        }

        internal static string TestPlanOverall_CHCHL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_CHCHL);
            }
        }

        internal static string TestPlanOverall_CHCHT
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_CHCHT);
            }
        }

        internal static string TestPlanOverall_CHL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_CHL);
            }
        }

        internal static string TestPlanOverall_CHLUST
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_CHLUST);
            }
        }

        internal static string TestPlanOverall_CHMinusBush
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_CHMinusBush);
            }
        }

        internal static string TestPlanOverall_CHPrime
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_CHPrime);
            }
        }

        internal static string TestPlanOverall_CHT
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_CHT);
            }
        }

        internal static string TestPlanOverall_CHTUST
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_CHTUST);
            }
        }

        internal static string TestPlanOverall_CL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_CL);
            }
        }

        internal static string TestPlanOverall_CLCHL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_CLCHL);
            }
        }

        internal static string TestPlanOverall_CLCLT
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_CLCLT);
            }
        }

        internal static string TestPlanOverall_CLMinusBush
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_CLMinusBush);
            }
        }

        internal static string TestPlanOverall_CLPrime
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_CLPrime);
            }
        }

        internal static string TestPlanOverall_CLT
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_CLT);
            }
        }

        internal static string TestPlanOverall_CLTUST
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_CLTUST);
            }
        }

        internal static string TestPlanOverall_Conductor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_Conductor);
            }
        }

        internal static string TestPlanOverall_Connections
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_Connections);
            }
        }

        internal static string TestPlanOverall_CorrFactor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_CorrFactor);
            }
        }

        internal static string TestPlanOverall_CT
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_CT);
            }
        }

        internal static string TestPlanOverall_CTCHT
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_CTCHT);
            }
        }

        internal static string TestPlanOverall_CTMinusBush
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_CTMinusBush);
            }
        }

        internal static string TestPlanOverall_CTPrime
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_CTPrime);
            }
        }

        internal static string TestPlanOverall_Ground
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_Ground);
            }
        }

        internal static string TestPlanOverall_H1H2H3
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_H1H2H3);
            }
        }

        internal static string TestPlanOverall_HighVoltage
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_HighVoltage);
            }
        }

        internal static string TestPlanOverall_HiVHook
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_HiVHook);
            }
        }

        internal static string TestPlanOverall_HV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_HV);
            }
        }

        internal static string TestPlanOverall_HV1
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_HV1);
            }
        }

        internal static string TestPlanOverall_HV2
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_HV2);
            }
        }

        internal static string TestPlanOverall_HV_Winding
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_HV_Winding);
            }
        }

        internal static string TestPlanOverall_HVPhase
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_HVPhase);
            }
        }

        internal static string TestPlanOverall_HVPhasesBlue
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_HVPhasesBlue);
            }
        }

        internal static string TestPlanOverall_HVPhasesBlueAndLow
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_HVPhasesBlueAndLow);
            }
        }

        internal static string TestPlanOverall_HVPhasesBlueAndTertiary
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_HVPhasesBlueAndTertiary);
            }
        }

        internal static string TestPlanOverall_Insulation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_Insulation);
            }
        }

        internal static string TestPlanOverall_InvalidTestLead
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_InvalidTestLead);
            }
        }

        internal static string TestPlanOverall_L1L2L3
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_L1L2L3);
            }
        }

        internal static string TestPlanOverall_LowVBlue
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_LowVBlue);
            }
        }

        internal static string TestPlanOverall_LowVoltage
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_LowVoltage);
            }
        }

        internal static string TestPlanOverall_LowVRed
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_LowVRed);
            }
        }

        internal static string TestPlanOverall_LV_Winding
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_LV_Winding);
            }
        }

        internal static string TestPlanOverall_LVPhase
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_LVPhase);
            }
        }

        internal static string TestPlanOverall_LVPhasesBlue
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_LVPhasesBlue);
            }
        }

        internal static string TestPlanOverall_M1
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_M1);
            }
        }

        internal static string TestPlanOverall_M2
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_M2);
            }
        }

        internal static string TestPlanOverall_M3
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_M3);
            }
        }

        internal static string TestPlanOverall_Measure
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_Measure);
            }
        }

        internal static string TestPlanOverall_MultipleInvalid
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_MultipleInvalid);
            }
        }

        internal static string TestPlanOverall_MultipleInvalidTestLeads
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_MultipleInvalidTestLeads);
            }
        }

        internal static string TestPlanOverall_MultipleInvalidTestMode
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_MultipleInvalidTestMode);
            }
        }

        internal static string TestPlanOverall_NoBushingsRun
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_NoBushingsRun);
            }
        }

        internal static string TestPlanOverall_NoBushingsRunThreeWindings
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_NoBushingsRunThreeWindings);
            }
        }

        internal static string TestPlanOverall_NokV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_NokV);
            }
        }

        internal static string TestPlanOverall_NPCapPF
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_NPCapPF);
            }
        }

        internal static string TestPlanOverall_NPPF
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_NPPF);
            }
        }

        internal static string TestPlanOverall_Num
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_Num);
            }
        }

        internal static string TestPlanOverall_OneBushingNotRun
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_OneBushingNotRun);
            }
        }

        internal static string TestPlanOverall_OneInvalid
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_OneInvalid);
            }
        }

        internal static string TestPlanOverall_OneInvalidTestLeads
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_OneInvalidTestLeads);
            }
        }

        internal static string TestPlanOverall_OneInvalidTestMode
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_OneInvalidTestMode);
            }
        }

        internal static string TestPlanOverall_PctPFCorrected
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_PctPFCorrected);
            }
        }

        internal static string TestPlanOverall_PctPFMeasured
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_PctPFMeasured);
            }
        }

        internal static string TestPlanOverall_PFTipup
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_PFTipup);
            }
        }

        internal static string TestPlanOverall_ReCalcComplete
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_ReCalcComplete);
            }
        }

        internal static string TestPlanOverall_Results
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_Results);
            }
        }

        internal static string TestPlanOverall_Setup
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_Setup);
            }
        }

        internal static string TestPlanOverall_T1MinusT2(object oArg0, object oArg1)
        {
            return Keys_SR.GetString(Keys_SR.TestPlanOverall_T1MinusT2, new object[] { oArg0, oArg1 });
        }

        internal static string TestPlanOverall_T1T2T3
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_T1T2T3);
            }
        }

        internal static string TestPlanOverall_Tap
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_Tap);
            }
        }

        internal static string TestPlanOverall_TCF
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_TCF);
            }
        }

        internal static string TestPlanOverall_TertiaryVoltage
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_TertiaryVoltage);
            }
        }

        internal static string TestPlanOverall_TestV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_TestV);
            }
        }

        internal static string TestPlanOverall_Tipup
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_Tipup);
            }
        }

        internal static string TestPlanOverall_Watts
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_Watts);
            }
        }

        internal static string TestPlanOverall_WindingHdr
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_WindingHdr);
            }
        }

        internal static string TestPlanPotentialTransformer_H1
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanPotentialTransformer_H1);
            }
        }

        internal static string TestPlanPotentialTransformer_H2
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanPotentialTransformer_H2);
            }
        }

        internal static string TestPlanPotentialTransformer_SupplementTests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanPotentialTransformer_SupplementTests);
            }
        }

        internal static string TestPlanPotentialTransformer_X1
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanPotentialTransformer_X1);
            }
        }

        internal static string TestPlanPotentialTransformer_Y1
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanPotentialTransformer_Y1);
            }
        }

        internal static string TestPlanPotentialTransformer_Z1
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanPotentialTransformer_Z1);
            }
        }

        internal static string TestPlanPTOverall_Capacitance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanPTOverall_Capacitance);
            }
        }

        internal static string TestPlanPTOverall_CorrectedPF
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanPTOverall_CorrectedPF);
            }
        }

        internal static string TestPlanPTOverall_H0_Cap
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanPTOverall_H0_Cap);
            }
        }

        internal static string TestPlanPTOverall_H1
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanPTOverall_H1);
            }
        }

        internal static string TestPlanPTOverall_H112HX
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanPTOverall_H112HX);
            }
        }

        internal static string TestPlanPTOverall_H112HXHYHZ
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanPTOverall_H112HXHYHZ);
            }
        }

        internal static string TestPlanPTOverall_H1H2HX
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanPTOverall_H1H2HX);
            }
        }

        internal static string TestPlanPTOverall_H1H2HXHY
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanPTOverall_H1H2HXHY);
            }
        }

        internal static string TestPlanPTOverall_H1H2HXHYHZ
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanPTOverall_H1H2HXHYHZ);
            }
        }

        internal static string TestPlanPTOverall_H1HXHY
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanPTOverall_H1HXHY);
            }
        }

        internal static string TestPlanPTOverall_H2
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanPTOverall_H2);
            }
        }

        internal static string TestPlanPTOverall_H212HX
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanPTOverall_H212HX);
            }
        }

        internal static string TestPlanPTOverall_H212HZHYHX
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanPTOverall_H212HZHYHX);
            }
        }

        internal static string TestPlanPTOverall_H2_Cap
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanPTOverall_H2_Cap);
            }
        }

        internal static string TestPlanPTOverall_H2H0
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanPTOverall_H2H0);
            }
        }

        internal static string TestPlanPTOverall_H2HYHX
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanPTOverall_H2HYHX);
            }
        }

        internal static string TestPlanPTOverall_HV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanPTOverall_HV);
            }
        }

        internal static string TestPlanPTOverall_HV1
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanPTOverall_HV1);
            }
        }

        internal static string TestPlanPTOverall_HV2
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanPTOverall_HV2);
            }
        }

        internal static string TestPlanPTOverall_HX
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanPTOverall_HX);
            }
        }

        internal static string TestPlanPTOverall_HY
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanPTOverall_HY);
            }
        }

        internal static string TestPlanPTOverall_HZ
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanPTOverall_HZ);
            }
        }

        internal static string TestPlanPTOverall_I
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanPTOverall_I);
            }
        }

        internal static string TestPlanPTOverall_IEX
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanPTOverall_IEX);
            }
        }

        internal static string TestPlanPTOverall_InsulationSystem
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanPTOverall_InsulationSystem);
            }
        }

        internal static string TestPlanPTOverall_Loss
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanPTOverall_Loss);
            }
        }

        internal static string TestPlanPTOverall_M1
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanPTOverall_M1);
            }
        }

        internal static string TestPlanPTOverall_M2
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanPTOverall_M2);
            }
        }

        internal static string TestPlanPTOverall_M3
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanPTOverall_M3);
            }
        }

        internal static string TestPlanPTOverall_MeasuredPF
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanPTOverall_MeasuredPF);
            }
        }

        internal static string TestPlanPTOverall_MG
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanPTOverall_MG);
            }
        }

        internal static string TestPlanPTOverall_TCF
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanPTOverall_TCF);
            }
        }

        internal static string TestPlanPTOverall_V
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanPTOverall_V);
            }
        }

        internal static string TestPlanTR_Banner
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanTR_Banner);
            }
        }

        internal static string TestPlanTR_ConfirmDelete
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanTR_ConfirmDelete);
            }
        }

        internal static string TestPlanTR_Manufacturer
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanTR_Manufacturer);
            }
        }

        internal static string TestPlanTR_SerialNum
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanTR_SerialNum);
            }
        }

        internal static string TestPlanTR_Tap
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanTR_Tap);
            }
        }

        internal static string TestPlanTR_TestSetBanner
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanTR_TestSetBanner);
            }
        }

        internal static string TestPlanValue_Amps
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanValue_Amps);
            }
        }

        internal static string TestPlanValue_Frequency
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanValue_Frequency);
            }
        }

        internal static string TestPlanValue_LineFrequencyHz
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanValue_LineFrequencyHz);
            }
        }

        internal static string TestPlanValue_LineSync
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanValue_LineSync);
            }
        }

        internal static string TestPlanValue_MaxVoltagekV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestPlanValue_MaxVoltagekV);
            }
        }

        internal static string TestProgress_AcceptPartialResults
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_AcceptPartialResults);
            }
        }

        internal static string TestProgress_AcceptResults
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_AcceptResults);
            }
        }

        internal static string TestProgress_AcceptResultsThatWereObtained
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_AcceptResultsThatWereObtained);
            }
        }

        internal static string TestProgress_AllTestsCompleted
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_AllTestsCompleted);
            }
        }

        internal static string TestProgress_Amps
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_Amps);
            }
        }

        internal static string TestProgress_AutoLTCMovement
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_AutoLTCMovement);
            }
        }

        internal static string TestProgress_CableHookups
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_CableHookups);
            }
        }

        internal static string TestProgress_CablesOK
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_CablesOK);
            }
        }

        internal static string TestProgress_CalibrationVerificationDiagnostic
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_CalibrationVerificationDiagnostic);
            }
        }

        internal static string TestProgress_Cancel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_Cancel);
            }
        }

        internal static string TestProgress_CapacitanceMeterTitle
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_CapacitanceMeterTitle);
            }
        }

        internal static string TestProgress_CapacitorTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_CapacitorTest);
            }
        }

        internal static string TestProgress_CapBank_AttachProbe(string sArg0, object oArg1)
        {
            return Keys_SR.GetString(Keys_SR.TestProgress_CapBank_AttachProbe, new object[] { sArg0, oArg1 });
        }

        internal static string TestProgress_CapBank_MoveProbe
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_CapBank_MoveProbe);
            }
        }

        internal static string TestProgress_CapBank_TestCompletedForUnit(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.TestProgress_CapBank_TestCompletedForUnit, new object[] { sArg0 });
        }

        internal static string TestProgress_CapBank_TestingUnit(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.TestProgress_CapBank_TestingUnit, new object[] { sArg0 });
        }

        internal static string TestProgress_CapBankTestDone
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_CapBankTestDone);
            }
        }

        internal static string TestProgress_CaptureResults
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_CaptureResults);
            }
        }

        internal static string TestProgress_CheckingCables
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_CheckingCables);
            }
        }

        internal static string TestProgress_Completed
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_Completed);
            }
        }

        internal static string TestProgress_ConfirmDiscardResults
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_ConfirmDiscardResults);
            }
        }

        internal static string TestProgress_ContactResistanceTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_ContactResistanceTest);
            }
        }

        internal static string TestProgress_ContinueTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_ContinueTest);
            }
        }

        internal static string TestProgress_CurrentAmps
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_CurrentAmps);
            }
        }

        internal static string TestProgress_CurrentmA
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_CurrentmA);
            }
        }

        internal static string TestProgress_CurrentMilliamps
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_CurrentMilliamps);
            }
        }

        internal static string TestProgress_CurrentTapPosition(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.TestProgress_CurrentTapPosition, new object[] { sArg0 });
        }

        internal static string TestProgress_CurrentTransformerTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_CurrentTransformerTest);
            }
        }

        internal static string TestProgress_CustomDiagnosticTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_CustomDiagnosticTest);
            }
        }

        internal static string TestProgress_DCOffset
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_DCOffset);
            }
        }

        internal static string TestProgress_DemagnetizationTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_DemagnetizationTest);
            }
        }

        internal static string TestProgress_DemagnetizationTestDone
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_DemagnetizationTestDone);
            }
        }

        internal static string TestProgress_DFR_DoYouWantToSkipThisFrequency
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_DFR_DoYouWantToSkipThisFrequency);
            }
        }

        internal static string TestProgress_DFR_DoYouWantToStopTheTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_DFR_DoYouWantToStopTheTest);
            }
        }

        internal static string TestProgress_DFR_TestStopped
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_DFR_TestStopped);
            }
        }

        internal static string TestProgress_DFR_UserCancelled
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_DFR_UserCancelled);
            }
        }

        internal static string TestProgress_DiagnosticInProgress
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_DiagnosticInProgress);
            }
        }

        internal static string TestProgress_DielectricFrequencyResponse
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_DielectricFrequencyResponse);
            }
        }

        internal static string TestProgress_DiscardAllResults
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_DiscardAllResults);
            }
        }

        internal static string TestProgress_DiscardResults
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_DiscardResults);
            }
        }

        internal static string TestProgress_Done
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_Done);
            }
        }

        internal static string TestProgress_DoNotExceedRefChannelCurrent
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_DoNotExceedRefChannelCurrent);
            }
        }

        internal static string TestProgress_DownArrowMinus(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.TestProgress_DownArrowMinus, new object[] { sArg0 });
        }

        internal static string TestProgress_EstimatedTimeRemaining
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_EstimatedTimeRemaining);
            }
        }

        internal static string TestProgress_ExcitationTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_ExcitationTest);
            }
        }

        internal static string TestProgress_ExcitationTestDone
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_ExcitationTestDone);
            }
        }

        internal static string TestProgress_ExternalReferenceGSTTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_ExternalReferenceGSTTest);
            }
        }

        internal static string TestProgress_ExternalReferenceUSTTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_ExternalReferenceUSTTest);
            }
        }

        internal static string TestProgress_ExtTestLineAndName(object oArg0, string sArg1)
        {
            return Keys_SR.GetString(Keys_SR.TestProgress_ExtTestLineAndName, new object[] { oArg0, sArg1 });
        }

        internal static string TestProgress_Farads
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_Farads);
            }
        }

        internal static string TestProgress_FieldRecalibrationDiagnostic
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_FieldRecalibrationDiagnostic);
            }
        }

        internal static string TestProgress_FormattedHertz
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_FormattedHertz);
            }
        }

        internal static string TestProgress_FrequencyNotYetTested
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_FrequencyNotYetTested);
            }
        }

        internal static string TestProgress_FrequencySkipped_TestingErrors
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_FrequencySkipped_TestingErrors);
            }
        }

        internal static string TestProgress_HaveResults
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_HaveResults);
            }
        }

        internal static string TestProgress_HighFrequency
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_HighFrequency);
            }
        }

        internal static string TestProgress_HotCollarTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_HotCollarTest);
            }
        }

        internal static string TestProgress_HVWindingMeter
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_HVWindingMeter);
            }
        }

        internal static string TestProgress_Impedance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_Impedance);
            }
        }

        internal static string TestProgress_IncompleteResults
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_IncompleteResults);
            }
        }

        internal static string TestProgress_InductanceHenrys
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_InductanceHenrys);
            }
        }

        internal static string TestProgress_InductanceUnits
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_InductanceUnits);
            }
        }

        internal static string TestProgress_InitializingForLowFrequency
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_InitializingForLowFrequency);
            }
        }

        internal static string TestProgress_InputCurrentmA
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_InputCurrentmA);
            }
        }

        internal static string TestProgress_InputCurrentMeterTitle
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_InputCurrentMeterTitle);
            }
        }

        internal static string TestProgress_InsertCables
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_InsertCables);
            }
        }

        internal static string TestProgress_InsulatingFluidTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_InsulatingFluidTest);
            }
        }

        internal static string TestProgress_LeakageReactanceTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_LeakageReactanceTest);
            }
        }

        internal static string TestProgress_LossWatts
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_LossWatts);
            }
        }

        internal static string TestProgress_LowFrequency
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_LowFrequency);
            }
        }

        internal static string TestProgress_LowFrequencyInitializationComplete
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_LowFrequencyInitializationComplete);
            }
        }

        internal static string TestProgress_LowVoltageTTRTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_LowVoltageTTRTest);
            }
        }

        internal static string TestProgress_LVTTRTestCompletedRowPhase
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_LVTTRTestCompletedRowPhase);
            }
        }

        internal static string TestProgress_LVTTRTestDone
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_LVTTRTestDone);
            }
        }

        internal static string TestProgress_LVTTRTestRowXPhaseY
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_LVTTRTestRowXPhaseY);
            }
        }

        internal static string TestProgress_LVTTRVoltageNotReached
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_LVTTRVoltageNotReached);
            }
        }

        internal static string TestProgress_LVWindingMeter
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_LVWindingMeter);
            }
        }

        internal static string TestProgress_MaxCurrent_A
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_MaxCurrent_A);
            }
        }

        internal static string TestProgress_MaxCurrent_mA
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_MaxCurrent_mA);
            }
        }

        internal static string TestProgress_MaxCurrent_nA
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_MaxCurrent_nA);
            }
        }

        internal static string TestProgress_MaxCurrent_pA
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_MaxCurrent_pA);
            }
        }

        internal static string TestProgress_MaxCurrent_uA
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_MaxCurrent_uA);
            }
        }

        internal static string TestProgress_MeasuredFrequency
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_MeasuredFrequency);
            }
        }

        internal static string TestProgress_MicroAmps
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_MicroAmps);
            }
        }

        internal static string TestProgress_MicroFarads
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_MicroFarads);
            }
        }

        internal static string TestProgress_MilliAmps
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_MilliAmps);
            }
        }

        internal static string TestProgress_MilliFarads
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_MilliFarads);
            }
        }

        internal static string TestProgress_Milliwatts
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_Milliwatts);
            }
        }

        internal static string TestProgress_MoveTapChangerFailure(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.TestProgress_MoveTapChangerFailure, new object[] { sArg0 });
        }

        internal static string TestProgress_MoveTapPosition(string sArg0, object oArg1)
        {
            return Keys_SR.GetString(Keys_SR.TestProgress_MoveTapPosition, new object[] { sArg0, oArg1 });
        }

        internal static string TestProgress_NanoAmps
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_NanoAmps);
            }
        }

        internal static string TestProgress_NanoFarads
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_NanoFarads);
            }
        }

        internal static string TestProgress_NoInstrumentConnected
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_NoInstrumentConnected);
            }
        }

        internal static string TestProgress_Normal
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_Normal);
            }
        }

        internal static string TestProgress_NoRowsSelected
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_NoRowsSelected);
            }
        }

        internal static string TestProgress_ObsaroTTRTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_ObsaroTTRTest);
            }
        }

        internal static string TestProgress_ObsaroTTRTestDone
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_ObsaroTTRTestDone);
            }
        }

        internal static string TestProgress_Oltc_CableRequired
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_Oltc_CableRequired);
            }
        }

        internal static string TestProgress_Oltc_CurrentAndAbbreviation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_Oltc_CurrentAndAbbreviation);
            }
        }

        internal static string TestProgress_Oltc_TimeAndAbbreviation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_Oltc_TimeAndAbbreviation);
            }
        }

        internal static string TestProgress_OLTCDRMTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_OLTCDRMTest);
            }
        }

        internal static string TestProgress_OutputCurrentmA
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_OutputCurrentmA);
            }
        }

        internal static string TestProgress_OverallTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_OverallTest);
            }
        }

        internal static string TestProgress_PageDownMinus(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.TestProgress_PageDownMinus, new object[] { sArg0 });
        }

        internal static string TestProgress_PageUpPlus(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.TestProgress_PageUpPlus, new object[] { sArg0 });
        }

        internal static string TestProgress_PercentDissipationFactor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_PercentDissipationFactor);
            }
        }

        internal static string TestProgress_PercentPowerFactor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_PercentPowerFactor);
            }
        }

        internal static string TestProgress_PerformMeasurement
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_PerformMeasurement);
            }
        }

        internal static string TestProgress_PFUnits
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_PFUnits);
            }
        }

        internal static string TestProgress_PicoAmps
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_PicoAmps);
            }
        }

        internal static string TestProgress_PicoFarads
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_PicoFarads);
            }
        }

        internal static string TestProgress_PowerFactorTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_PowerFactorTest);
            }
        }

        internal static string TestProgress_Q
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_Q);
            }
        }

        internal static string TestProgress_Ranging
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_Ranging);
            }
        }

        internal static string TestProgress_Reactance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_Reactance);
            }
        }

        internal static string TestProgress_RequestedVoltageNotReached
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_RequestedVoltageNotReached);
            }
        }

        internal static string TestProgress_RequestedVoltageNotReached_Retrying
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_RequestedVoltageNotReached_Retrying);
            }
        }

        internal static string TestProgress_ResistanceMeterConfigurable(object oArg0)
        {
            return Keys_SR.GetString(Keys_SR.TestProgress_ResistanceMeterConfigurable, new object[] { oArg0 });
        }

        internal static string TestProgress_ResistanceOhms
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_ResistanceOhms);
            }
        }

        internal static string TestProgress_ResistanceUnits
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_ResistanceUnits);
            }
        }

        internal static string TestProgress_ResultsNotRecordsForAllFrequencies
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_ResultsNotRecordsForAllFrequencies);
            }
        }

        internal static string TestProgress_Reverse
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_Reverse);
            }
        }

        internal static string TestProgress_RowN
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_RowN);
            }
        }

        internal static string TestProgress_Rows_Selected
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_Rows_Selected);
            }
        }

        internal static string TestProgress_RowsXtoY_Selected
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_RowsXtoY_Selected);
            }
        }

        internal static string TestProgress_RowX_Selected
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_RowX_Selected);
            }
        }

        internal static string TestProgress_RunInReverseOrder
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_RunInReverseOrder);
            }
        }

        internal static string TestProgress_RunTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_RunTest);
            }
        }

        internal static string TestProgress_SamplingDuration
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_SamplingDuration);
            }
        }

        internal static string TestProgress_SkipFrequency
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_SkipFrequency);
            }
        }

        internal static string TestProgress_StopTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_StopTest);
            }
        }

        internal static string TestProgress_SurgeArresterTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_SurgeArresterTest);
            }
        }

        internal static string TestProgress_SystemFailure
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_SystemFailure);
            }
        }

        internal static string TestProgress_TakeOneOfTheseActions
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_TakeOneOfTheseActions);
            }
        }

        internal static string TestProgress_TanDelta
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_TanDelta);
            }
        }

        internal static string TestProgress_TargetVoltageNotAchieved
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_TargetVoltageNotAchieved);
            }
        }

        internal static string TestProgress_TestCancelledByUser
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_TestCancelledByUser);
            }
        }

        internal static string TestProgress_TestCompletedForRowX
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_TestCompletedForRowX);
            }
        }

        internal static string TestProgress_TestCompletedForRowX_Continue
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_TestCompletedForRowX_Continue);
            }
        }

        internal static string TestProgress_TestCompletedForRowXYHz
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_TestCompletedForRowXYHz);
            }
        }

        internal static string TestProgress_TestCompletedForRowXYkV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_TestCompletedForRowXYkV);
            }
        }

        internal static string TestProgress_TestFailed
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_TestFailed);
            }
        }

        internal static string TestProgress_TestFailed_NoDetail
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_TestFailed_NoDetail);
            }
        }

        internal static string TestProgress_Testing
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_Testing);
            }
        }

        internal static string TestProgress_TestingRowN
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_TestingRowN);
            }
        }

        internal static string TestProgress_TestingRowXHz
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_TestingRowXHz);
            }
        }

        internal static string TestProgress_TestingRowXkV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_TestingRowXkV);
            }
        }

        internal static string TestProgress_TestResults
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_TestResults);
            }
        }

        internal static string TestProgress_TestStoppedByUser
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_TestStoppedByUser);
            }
        }

        internal static string TestProgress_TrueCapacitance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_TrueCapacitance);
            }
        }

        internal static string TestProgress_TurnVoltageKnob(object oArg0)
        {
            return Keys_SR.GetString(Keys_SR.TestProgress_TurnVoltageKnob, new object[] { oArg0 });
        }

        internal static string TestProgress_TurnVoltageKnobToZero
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_TurnVoltageKnobToZero);
            }
        }

        internal static string TestProgress_UnableToVerify
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_UnableToVerify);
            }
        }

        internal static string TestProgress_UnverifiedCables
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_UnverifiedCables);
            }
        }

        internal static string TestProgress_UpArrowPlus(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.TestProgress_UpArrowPlus, new object[] { sArg0 });
        }

        internal static string TestProgress_UserSkippedFrequency
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_UserSkippedFrequency);
            }
        }

        internal static string TestProgress_VariableFrequencyLeakageReactance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_VariableFrequencyLeakageReactance);
            }
        }

        internal static string TestProgress_Verifying
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_Verifying);
            }
        }

        internal static string TestProgress_VoltageUnits_kV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_VoltageUnits_kV);
            }
        }

        internal static string TestProgress_VoltageUnits_V
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_VoltageUnits_V);
            }
        }

        internal static string TestProgress_VoltMeterApplied
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_VoltMeterApplied);
            }
        }

        internal static string TestProgress_VoltMeterCaption_kV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_VoltMeterCaption_kV);
            }
        }

        internal static string TestProgress_VoltMeterCaption_Volts
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_VoltMeterCaption_Volts);
            }
        }

        internal static string TestProgress_VoltMeterMeasured
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_VoltMeterMeasured);
            }
        }

        internal static string TestProgress_Watts
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_Watts);
            }
        }

        internal static string TestProgress_WindingResistanceTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_WindingResistanceTest);
            }
        }

        internal static string TestProgress_WRTestDone
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestProgress_WRTestDone);
            }
        }

        internal static string TestSFRA_ResultPlotLegend
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestSFRA_ResultPlotLegend);
            }
        }

        internal static string TestSummary_HistoryTab
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestSummary_HistoryTab);
            }
        }

        internal static string TestTab_Admin
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTab_Admin);
            }
        }

        internal static string TestTab_BreakerGasTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTab_BreakerGasTest);
            }
        }

        internal static string TestTab_C2History
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTab_C2History);
            }
        }

        internal static string TestTab_CapBankBalancing
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTab_CapBankBalancing);
            }
        }

        internal static string TestTab_CapBankHistoryPhaseATab(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.TestTab_CapBankHistoryPhaseATab, new object[] { sArg0 });
        }

        internal static string TestTab_CapBankHistoryPhaseBCTabs(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.TestTab_CapBankHistoryPhaseBCTabs, new object[] { sArg0 });
        }

        internal static string TestTab_CapBankPlots
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTab_CapBankPlots);
            }
        }

        internal static string TestTab_ContactResistance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTab_ContactResistance);
            }
        }

        internal static string TestTab_CTKneepoint
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTab_CTKneepoint);
            }
        }

        internal static string TestTab_Details
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTab_Details);
            }
        }

        internal static string TestTab_DGA
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTab_DGA);
            }
        }

        internal static string TestTab_DielectricAbs
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTab_DielectricAbs);
            }
        }

        internal static string TestTab_DryTypeHistory2k
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTab_DryTypeHistory2k);
            }
        }

        internal static string TestTab_DryTypeOverall2K
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTab_DryTypeOverall2K);
            }
        }

        internal static string TestTab_ElectricMagProbe
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTab_ElectricMagProbe);
            }
        }

        internal static string TestTab_ExcitingCurrentPlots
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTab_ExcitingCurrentPlots);
            }
        }

        internal static string TestTab_GasSpace
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTab_GasSpace);
            }
        }

        internal static string TestTab_HCHistory
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTab_HCHistory);
            }
        }

        internal static string TestTab_HighPotential
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTab_HighPotential);
            }
        }

        internal static string TestTab_HiPotVac
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTab_HiPotVac);
            }
        }

        internal static string TestTab_History
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTab_History);
            }
        }

        internal static string TestTab_HistoryNoChutes
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTab_HistoryNoChutes);
            }
        }

        internal static string TestTab_HotCollar
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTab_HotCollar);
            }
        }

        internal static string TestTab_HT
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTab_HT);
            }
        }

        internal static string TestTab_InsulationRes
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTab_InsulationRes);
            }
        }

        internal static string TestTab_LeakageReactanceHL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTab_LeakageReactanceHL);
            }
        }

        internal static string TestTab_LT
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTab_LT);
            }
        }

        internal static string TestTab_LVTTR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTab_LVTTR);
            }
        }

        internal static string TestTab_LVTTRPlots
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTab_LVTTRPlots);
            }
        }

        internal static string TestTab_M7WindingResistance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTab_M7WindingResistance);
            }
        }

        internal static string TestTab_Notes_Wrap
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTab_Notes_Wrap);
            }
        }

        internal static string TestTab_OilQuality
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTab_OilQuality);
            }
        }

        internal static string TestTab_OutageConditions
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTab_OutageConditions);
            }
        }

        internal static string TestTab_RotatingMachineryTipUpPlots
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTab_RotatingMachineryTipUpPlots);
            }
        }

        internal static string TestTab_SFRA_CorrelationAnalysis_Wrap
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTab_SFRA_CorrelationAnalysis_Wrap);
            }
        }

        internal static string TestTab_SFRA_LeakageAnalysis_Wrap
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTab_SFRA_LeakageAnalysis_Wrap);
            }
        }

        internal static string TestTab_SFRA_Overlay_Wrap
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTab_SFRA_Overlay_Wrap);
            }
        }

        internal static string TestTab_SFRA_Results
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTab_SFRA_Results);
            }
        }

        internal static string TestTab_Tests
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTab_Tests);
            }
        }

        internal static string TestTab_TurnsRatio
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTab_TurnsRatio);
            }
        }

        internal static string TestTab_TurnsRatioHL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTab_TurnsRatioHL);
            }
        }

        internal static string TestTab_WaterContent
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTab_WaterContent);
            }
        }

        internal static string TestTab_Winding
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTab_Winding);
            }
        }

        internal static string TestTab_WindingResistancePlots
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTab_WindingResistancePlots);
            }
        }

        internal static string TestTTR_CapNut
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTTR_CapNut);
            }
        }

        internal static string TestTTR_Hook
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTTR_Hook);
            }
        }

        internal static string TestTTR_HVCurrentHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTTR_HVCurrentHeader);
            }
        }

        internal static string TestTTR_HVHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTTR_HVHeader);
            }
        }

        internal static string TestTTR_HVVoltageHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTTR_HVVoltageHeader);
            }
        }

        internal static string TestTTR_LabelHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTTR_LabelHeader);
            }
        }

        internal static string TestTTR_LinkObsaroTTRTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTTR_LinkObsaroTTRTest);
            }
        }

        internal static string TestTTR_LinkTrueCapacitance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTTR_LinkTrueCapacitance);
            }
        }

        internal static string TestTTR_LossWattage
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTTR_LossWattage);
            }
        }

        internal static string TestTTR_LVCurrentHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTTR_LVCurrentHeader);
            }
        }

        internal static string TestTTR_LVHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTTR_LVHeader);
            }
        }

        internal static string TestTTR_LVVoltageHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTTR_LVVoltageHeader);
            }
        }

        internal static string TestTTR_MaximumLimit
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTTR_MaximumLimit);
            }
        }

        internal static string TestTTR_MinimumLimit
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTTR_MinimumLimit);
            }
        }

        internal static string TestTTR_PhaseAngle
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTTR_PhaseAngle);
            }
        }

        internal static string TestTTR_PhaseDeviationHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTTR_PhaseDeviationHeader);
            }
        }

        internal static string TestTTR_PhasePolarityHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTTR_PhasePolarityHeader);
            }
        }

        internal static string TestTTR_PhaseRatioHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTTR_PhaseRatioHeader);
            }
        }

        internal static string TestTTR_RatioAccuracy
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTTR_RatioAccuracy);
            }
        }

        internal static string TestTTR_RatioHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTTR_RatioHeader);
            }
        }

        internal static string TestTTR_ResultsHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTTR_ResultsHeader);
            }
        }

        internal static string TestTTR_SetupHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTTR_SetupHeader);
            }
        }

        internal static string TestTTR_SVHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTTR_SVHeader);
            }
        }

        internal static string TestTTR_SVVoltageHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTTR_SVVoltageHeader);
            }
        }

        internal static string TestTTR_TrueCapacitance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTTR_TrueCapacitance);
            }
        }

        internal static string TestTTR_TVHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTTR_TVHeader);
            }
        }

        internal static string TestTTR_TVVoltageHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestTTR_TVVoltageHeader);
            }
        }

        internal static string TestVFLR_Current
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestVFLR_Current);
            }
        }

        internal static string TestVFLR_FrequencyAndUnitLabel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestVFLR_FrequencyAndUnitLabel);
            }
        }

        internal static string TestVFLR_LossWattage
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestVFLR_LossWattage);
            }
        }

        internal static string TestVFLR_MeasurementDataHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestVFLR_MeasurementDataHeader);
            }
        }

        internal static string TestVFLR_PF
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestVFLR_PF);
            }
        }

        internal static string TestVFLR_Reactance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestVFLR_Reactance);
            }
        }

        internal static string TestVFLR_Resistance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestVFLR_Resistance);
            }
        }

        internal static string TestVFLR_SelectTestLabel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestVFLR_SelectTestLabel);
            }
        }

        internal static string TestVFLR_TestV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestVFLR_TestV);
            }
        }

        internal static string TestWater_PctRelSaturation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestWater_PctRelSaturation);
            }
        }

        internal static string TestWater_SampleLoc
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestWater_SampleLoc);
            }
        }

        internal static string TestWater_TopOilTemp
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestWater_TopOilTemp);
            }
        }

        internal static string TestWater_WaterPPM
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestWater_WaterPPM);
            }
        }

        internal static string TestWindingResistance_Banner
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestWindingResistance_Banner);
            }
        }

        internal static string TestWindingResistance_CalRes
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestWindingResistance_CalRes);
            }
        }

        internal static string TestWindingResistance_Conf
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestWindingResistance_Conf);
            }
        }

        internal static string TestWindingResistance_CorrFactor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestWindingResistance_CorrFactor);
            }
        }

        internal static string TestWindingResistance_CorrRes
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestWindingResistance_CorrRes);
            }
        }

        internal static string TestWindingResistance_Deviation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestWindingResistance_Deviation);
            }
        }

        internal static string TestWindingResistance_Factory_Resistance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestWindingResistance_Factory_Resistance);
            }
        }

        internal static string TestWindingResistance_Factory_Temp
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestWindingResistance_Factory_Temp);
            }
        }

        internal static string TestWindingResistance_HV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestWindingResistance_HV);
            }
        }

        internal static string TestWindingResistance_LV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestWindingResistance_LV);
            }
        }

        internal static string TestWindingResistance_Mfg
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestWindingResistance_Mfg);
            }
        }

        internal static string TestWindingResistance_Notes
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestWindingResistance_Notes);
            }
        }

        internal static string TestWindingResistance_Phase
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestWindingResistance_Phase);
            }
        }

        internal static string TestWindingResistance_Res
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestWindingResistance_Res);
            }
        }

        internal static string TestWindingResistance_SinglePhase
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestWindingResistance_SinglePhase);
            }
        }

        internal static string TestWindingResistance_SN
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestWindingResistance_SN);
            }
        }

        internal static string TestWindingResistance_Tap
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestWindingResistance_Tap);
            }
        }

        internal static string TestWindingResistance_TempRise
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestWindingResistance_TempRise);
            }
        }

        internal static string TestWindingResistance_TV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestWindingResistance_TV);
            }
        }

        internal static string TestWindingResistance_Units
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestWindingResistance_Units);
            }
        }

        internal static string TestWindingResistance_ValidateConfiguration
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestWindingResistance_ValidateConfiguration);
            }
        }

        internal static string TestWindingResistance_ValidateField
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestWindingResistance_ValidateField);
            }
        }

        internal static string TestWindingResistance_ValidateResistance
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestWindingResistance_ValidateResistance);
            }
        }

        internal static string TestWindingResistance_Winding
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestWindingResistance_Winding);
            }
        }

        internal static string TestWindingResistance_WindingTemp
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.TestWindingResistance_WindingTemp);
            }
        }

        internal static string ThermalDiag_AmplifierTermperature
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ThermalDiag_AmplifierTermperature);
            }
        }

        internal static string ThermalDiag_CalibrationReferenceTemperature
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ThermalDiag_CalibrationReferenceTemperature);
            }
        }

        internal static string ThermalDiag_CardcageTemperature
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ThermalDiag_CardcageTemperature);
            }
        }

        internal static string ThermalDiag_EnvironmentalInformation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ThermalDiag_EnvironmentalInformation);
            }
        }

        internal static string ThermalDiag_ExternalRelativeHumidity
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ThermalDiag_ExternalRelativeHumidity);
            }
        }

        internal static string ThermalDiag_ExternalTemperature
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ThermalDiag_ExternalTemperature);
            }
        }

        internal static string ThermalDiag_Inserted
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ThermalDiag_Inserted);
            }
        }

        internal static string ThermalDiag_M4100InternalTemperatures
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ThermalDiag_M4100InternalTemperatures);
            }
        }

        internal static string ThermalDiag_MainReferenceTemperature
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ThermalDiag_MainReferenceTemperature);
            }
        }

        internal static string ThermalDiag_NotInserted
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ThermalDiag_NotInserted);
            }
        }

        internal static string ThermalDiag_RemoteSensorStatus
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ThermalDiag_RemoteSensorStatus);
            }
        }

        internal static string ThermalDiag_StoppingTest
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ThermalDiag_StoppingTest);
            }
        }

        internal static string ThermalDiag_ThermalProfile
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ThermalDiag_ThermalProfile);
            }
        }

        internal static string ThermalDiag_TransformerTemperature
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ThermalDiag_TransformerTemperature);
            }
        }

        internal static string ThermalDiag_ValuesUpdatedContinuously
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.ThermalDiag_ValuesUpdatedContinuously);
            }
        }

        internal static string UpdateFirmwareDiag_AllFiles
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_AllFiles);
            }
        }

        internal static string UpdateFirmwareDiag_AmplifierFilename
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_AmplifierFilename);
            }
        }

        internal static string UpdateFirmwareDiag_AmplifierVersionFilename
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_AmplifierVersionFilename);
            }
        }

        internal static string UpdateFirmwareDiag_Browse
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_Browse);
            }
        }

        internal static string UpdateFirmwareDiag_ClickBrowseButton
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_ClickBrowseButton);
            }
        }

        internal static string UpdateFirmwareDiag_ClickCheckboxBesideFirmware
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_ClickCheckboxBesideFirmware);
            }
        }

        internal static string UpdateFirmwareDiag_ClickCheckboxBesideM7Firmware
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_ClickCheckboxBesideM7Firmware);
            }
        }

        internal static string UpdateFirmwareDiag_ClickOnInstallFirmwareToUpdate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_ClickOnInstallFirmwareToUpdate);
            }
        }

        internal static string UpdateFirmwareDiag_ClosingFirmwareFile
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_ClosingFirmwareFile);
            }
        }

        internal static string UpdateFirmwareDiag_DoYouWishToContinue
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_DoYouWishToContinue);
            }
        }

        internal static string UpdateFirmwareDiag_DoYouWishToContinueWithUpdate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_DoYouWishToContinueWithUpdate);
            }
        }

        internal static string UpdateFirmwareDiag_FirmwareCannotBeUpdated
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_FirmwareCannotBeUpdated);
            }
        }

        internal static string UpdateFirmwareDiag_FirmwareHasBeenUpdated
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_FirmwareHasBeenUpdated);
            }
        }

        internal static string UpdateFirmwareDiag_FirmwareType
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_FirmwareType);
            }
        }

        internal static string UpdateFirmwareDiag_FirmwareUpdateComplete
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_FirmwareUpdateComplete);
            }
        }

        internal static string UpdateFirmwareDiag_FirmwareUpdateTimeEstimate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_FirmwareUpdateTimeEstimate);
            }
        }

        internal static string UpdateFirmwareDiag_FirmwareVersion
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_FirmwareVersion);
            }
        }

        internal static string UpdateFirmwareDiag_FirmwareVersionsAvail
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_FirmwareVersionsAvail);
            }
        }

        internal static string UpdateFirmwareDiag_FirmwareVersionsOnDisk
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_FirmwareVersionsOnDisk);
            }
        }

        internal static string UpdateFirmwareDiag_Folder
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_Folder);
            }
        }

        internal static string UpdateFirmwareDiag_FWType_Amplifier
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_FWType_Amplifier);
            }
        }

        internal static string UpdateFirmwareDiag_FWType_Kernel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_FWType_Kernel);
            }
        }

        internal static string UpdateFirmwareDiag_FWType_M5500
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_FWType_M5500);
            }
        }

        internal static string UpdateFirmwareDiag_FWType_M7100
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_FWType_M7100);
            }
        }

        internal static string UpdateFirmwareDiag_FWType_RAMDisk
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_FWType_RAMDisk);
            }
        }

        internal static string UpdateFirmwareDiag_Install
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_Install);
            }
        }

        internal static string UpdateFirmwareDiag_InstalledAmpVersionMatchesDiskVersion
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_InstalledAmpVersionMatchesDiskVersion);
            }
        }

        internal static string UpdateFirmwareDiag_InstalledFirmwareMatchesDiskVersion
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_InstalledFirmwareMatchesDiskVersion);
            }
        }

        internal static string UpdateFirmwareDiag_InstalledVersionCannotUpdate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_InstalledVersionCannotUpdate);
            }
        }

        internal static string UpdateFirmwareDiag_InstallFirmware
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_InstallFirmware);
            }
        }

        internal static string UpdateFirmwareDiag_Installing
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_Installing);
            }
        }

        internal static string UpdateFirmwareDiag_KernalFilename
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_KernalFilename);
            }
        }

        internal static string UpdateFirmwareDiag_KernalVersionFilename
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_KernalVersionFilename);
            }
        }

        internal static string UpdateFirmwareDiag_M4100AmplifierFirmware
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_M4100AmplifierFirmware);
            }
        }

        internal static string UpdateFirmwareDiag_M4100Firmware
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_M4100Firmware);
            }
        }

        internal static string UpdateFirmwareDiag_M4100FirmwareFiles
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_M4100FirmwareFiles);
            }
        }

        internal static string UpdateFirmwareDiag_M5500CannotUpdateOverBluetooth
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_M5500CannotUpdateOverBluetooth);
            }
        }

        internal static string UpdateFirmwareDiag_M5500Firmware
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_M5500Firmware);
            }
        }

        internal static string UpdateFirmwareDiag_M5500FirmwareFiles
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_M5500FirmwareFiles);
            }
        }

        internal static string UpdateFirmwareDiag_M5500PowerCycle
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_M5500PowerCycle);
            }
        }

        internal static string UpdateFirmwareDiag_M7x00Firmware
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_M7x00Firmware);
            }
        }

        internal static string UpdateFirmwareDiag_M7x00FirmwareFiles
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_M7x00FirmwareFiles);
            }
        }

        internal static string UpdateFirmwareDiag_M7x00PowerCycle
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_M7x00PowerCycle);
            }
        }

        internal static string UpdateFirmwareDiag_M7x00UploadCompleted
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_M7x00UploadCompleted);
            }
        }

        internal static string UpdateFirmwareDiag_NoFirmwareFilesFound
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_NoFirmwareFilesFound);
            }
        }

        internal static string UpdateFirmwareDiag_OlderFirmware
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_OlderFirmware);
            }
        }

        internal static string UpdateFirmwareDiag_RamDiskFilename
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_RamDiskFilename);
            }
        }

        internal static string UpdateFirmwareDiag_RestartingFirmware
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_RestartingFirmware);
            }
        }

        internal static string UpdateFirmwareDiag_RetryingClose
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_RetryingClose);
            }
        }

        internal static string UpdateFirmwareDiag_SelectFirmwareFolder
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_SelectFirmwareFolder);
            }
        }

        internal static string UpdateFirmwareDiag_SerialNumber
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_SerialNumber);
            }
        }

        internal static string UpdateFirmwareDiag_UpdateFailed(string sArg0)
        {
            return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_UpdateFailed, new object[] { sArg0 });
        }

        internal static string UpdateFirmwareDiag_UpdateFirmware
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_UpdateFirmware);
            }
        }

        internal static string UpdateFirmwareDiag_UpdateTheFirmware
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_UpdateTheFirmware);
            }
        }

        internal static string UpdateFirmwareDiag_UpdateToAmpFirmwareNotAllowed
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_UpdateToAmpFirmwareNotAllowed);
            }
        }

        internal static string UpdateFirmwareDiag_UploadingM5500Firmware
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_UploadingM5500Firmware);
            }
        }

        internal static string UpdateFirmwareDiag_UploadingM7x00Firmware
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_UploadingM7x00Firmware);
            }
        }

        internal static string UpdateFirmwareDiag_WarningDoNotInterruptUpdate
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UpdateFirmwareDiag_WarningDoNotInterruptUpdate);
            }
        }

        internal static string VRNameplate_Amps
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.VRNameplate_Amps);
            }
        }

        internal static string VRNameplate_CtrlWire
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.VRNameplate_CtrlWire);
            }
        }

        internal static string VRNameplate_Design
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.VRNameplate_Design);
            }
        }

        internal static string VRNameplate_Impedence
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.VRNameplate_Impedence);
            }
        }

        internal static string VRNameplate_LTCCounter
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.VRNameplate_LTCCounter);
            }
        }

        internal static string VRNameplate_Style
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.VRNameplate_Style);
            }
        }

        internal static string VROverall_All
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.VROverall_All);
            }
        }

        internal static string WindingConfigWizard_Clockwise
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.WindingConfigWizard_Clockwise);
            }
        }

        internal static string WindingConfigWizard_Counterclockwise
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.WindingConfigWizard_Counterclockwise);
            }
        }

        internal static string WindingConfigWizard_LeftLabel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.WindingConfigWizard_LeftLabel);
            }
        }

        internal static string WindingConfigWizard_RightLabel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.WindingConfigWizard_RightLabel);
            }
        }

        internal static string WindingConfigWizard_SelectImage
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.WindingConfigWizard_SelectImage);
            }
        }

        internal static string WindingConfigWizard_SelectTerminalConfiguration
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.WindingConfigWizard_SelectTerminalConfiguration);
            }
        }

        internal static string WindingConfigWizard_SelectVectorOrientation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.WindingConfigWizard_SelectVectorOrientation);
            }
        }

        internal static string WindingConfigWizard_TerminalConfigurationLabel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.WindingConfigWizard_TerminalConfigurationLabel);
            }
        }

        internal static string WindingConfigWizard_TerminalDesignators
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.WindingConfigWizard_TerminalDesignators);
            }
        }

        internal static string WindingConfigWizard_Title
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.WindingConfigWizard_Title);
            }
        }

        internal static string WindingConfigWizard_TypeLabel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.WindingConfigWizard_TypeLabel);
            }
        }

        internal static string WindingConfigWizard_VectorOrientation
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.WindingConfigWizard_VectorOrientation);
            }
        }

        internal static string WindingConfigWizard_WindingLabel
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.WindingConfigWizard_WindingLabel);
            }
        }

        internal partial class Keys_SR
        {
            internal const string App_Nameplate_Amps = "App_Nameplate_Amps";

            internal const string App_Nameplate_BIL = "App_Nameplate_BIL";

            internal const string App_Nameplate_C1Capacitance = "App_Nameplate_C1Capacitance";

            internal const string App_Nameplate_C1PercentPF = "App_Nameplate_C1PercentPF";

            internal const string App_Nameplate_C2Capacitance = "App_Nameplate_C2Capacitance";

            internal const string App_Nameplate_C2PercentPF = "App_Nameplate_C2PercentPF";

            internal const string App_Nameplate_CapArr = "App_Nameplate_CapArr";

            internal const string App_Nameplate_Catalog = "App_Nameplate_Catalog";

            internal const string App_Nameplate_CCTDesignation = "App_Nameplate_CCTDesignation";

            internal const string App_Nameplate_ChangeConfiguration = "App_Nameplate_ChangeConfiguration";

            internal const string App_Nameplate_ChangePhase = "App_Nameplate_ChangePhase";

            internal const string App_Nameplate_Class = "App_Nameplate_Class";

            internal const string App_Nameplate_ClickToConfigure = "App_Nameplate_ClickToConfigure";

            internal const string App_Nameplate_Company = "App_Nameplate_Company";

            internal const string App_Nameplate_CompanyInfo = "App_Nameplate_CompanyInfo";

            internal const string App_Nameplate_Configuration = "App_Nameplate_Configuration";

            internal const string App_Nameplate_Coolant = "App_Nameplate_Coolant";

            internal const string App_Nameplate_CtrlWireDia = "App_Nameplate_CtrlWireDia";

            internal const string App_Nameplate_Description = "App_Nameplate_Description";

            internal const string App_Nameplate_Division = "App_Nameplate_Division";

            internal const string App_Nameplate_Drawing = "App_Nameplate_Drawing";

            internal const string App_Nameplate_EquipType = "App_Nameplate_EquipType";

            internal const string App_Nameplate_HVMustBeConfiguredFirst = "App_Nameplate_HVMustBeConfiguredFirst";

            internal const string App_Nameplate_Impedance = "App_Nameplate_Impedance";

            internal const string App_Nameplate_InsulationMaterial = "App_Nameplate_InsulationMaterial";

            internal const string App_Nameplate_InsulationType = "App_Nameplate_InsulationType";

            internal const string App_Nameplate_InterruptRating = "App_Nameplate_InterruptRating";

            internal const string App_Nameplate_InvalidValue = "App_Nameplate_InvalidValue";

            internal const string App_Nameplate_InvalidYear = "App_Nameplate_InvalidYear";

            internal const string App_Nameplate_kV = "App_Nameplate_kV";

            internal const string App_Nameplate_Location = "App_Nameplate_Location";

            internal const string App_Nameplate_LToGnd = "App_Nameplate_LToGnd";

            internal const string App_Nameplate_Manufacturer = "App_Nameplate_Manufacturer";

            internal const string App_Nameplate_MaxBil = "App_Nameplate_MaxBil";

            internal const string App_Nameplate_MechanismType = "App_Nameplate_MechanismType";

            internal const string App_Nameplate_MfrLocation = "App_Nameplate_MfrLocation";

            internal const string App_Nameplate_MVA_KVA = "App_Nameplate_MVA_KVA";

            internal const string App_Nameplate_MVAKVAUnitsCannotBeChanged = "App_Nameplate_MVAKVAUnitsCannotBeChanged";

            internal const string App_Nameplate_Nameplate = "App_Nameplate_Nameplate";

            internal const string App_Nameplate_NumPhases = "App_Nameplate_NumPhases";

            internal const string App_Nameplate_NumSecondaries = "App_Nameplate_NumSecondaries";

            internal const string App_Nameplate_OilLevel = "App_Nameplate_OilLevel";

            internal const string App_Nameplate_OilVolume = "App_Nameplate_OilVolume";

            internal const string App_Nameplate_Other = "App_Nameplate_Other";

            internal const string App_Nameplate_Rated_kV = "App_Nameplate_Rated_kV";

            internal const string App_Nameplate_RatedkV_H = "App_Nameplate_RatedkV_H";

            internal const string App_Nameplate_RatedkV_X = "App_Nameplate_RatedkV_X";

            internal const string App_Nameplate_RatedkV_Y = "App_Nameplate_RatedkV_Y";

            internal const string App_Nameplate_RatedkV_Z = "App_Nameplate_RatedkV_Z";

            internal const string App_Nameplate_RatingHV = "App_Nameplate_RatingHV";

            internal const string App_Nameplate_RatingLV = "App_Nameplate_RatingLV";

            internal const string App_Nameplate_RatingTertiary = "App_Nameplate_RatingTertiary";

            internal const string App_Nameplate_RequiredExpertSystem = "App_Nameplate_RequiredExpertSystem";

            internal const string App_Nameplate_SecondaryResistance = "App_Nameplate_SecondaryResistance";

            internal const string App_Nameplate_SelectPhasesAndConfigurationFirst = "App_Nameplate_SelectPhasesAndConfigurationFirst";

            internal const string App_Nameplate_SerialNumber = "App_Nameplate_SerialNumber";

            internal const string App_Nameplate_SONumber = "App_Nameplate_SONumber";

            internal const string App_Nameplate_SpareBushingDetail = "App_Nameplate_SpareBushingDetail";

            internal const string App_Nameplate_SpecialID = "App_Nameplate_SpecialID";

            internal const string App_Nameplate_StockNumber = "App_Nameplate_StockNumber";

            internal const string App_Nameplate_Style = "App_Nameplate_Style";

            internal const string App_Nameplate_SurgeArrester_DetailsHeader = "App_Nameplate_SurgeArrester_DetailsHeader";

            internal const string App_Nameplate_TankType = "App_Nameplate_TankType";

            internal const string App_Nameplate_Tap = "App_Nameplate_Tap";

            internal const string App_Nameplate_TheseFilesNotProperlyFormatted = "App_Nameplate_TheseFilesNotProperlyFormatted";

            internal const string App_Nameplate_ThisFileNotProperlyFormatted = "App_Nameplate_ThisFileNotProperlyFormatted";

            internal const string App_Nameplate_TransformerDetails = "App_Nameplate_TransformerDetails";

            internal const string App_Nameplate_TransformerType = "App_Nameplate_TransformerType";

            internal const string App_Nameplate_Type = "App_Nameplate_Type";

            internal const string App_Nameplate_ViewLayout = "App_Nameplate_ViewLayout";

            internal const string App_Nameplate_Weight = "App_Nameplate_Weight";

            internal const string App_Nameplate_WindingInsulationSystem = "App_Nameplate_WindingInsulationSystem";

            internal const string App_Nameplate_YearofMfr = "App_Nameplate_YearofMfr";

            internal const string App_SBGenProp_AmpRating2 = "App_SBGenProp_AmpRating2";

            internal const string App_SBGenProp_AmpRating3 = "App_SBGenProp_AmpRating3";

            internal const string App_SBGenProp_Application = "App_SBGenProp_Application";

            internal const string App_SBGenProp_ApplicationStd = "App_SBGenProp_ApplicationStd";

            internal const string App_SBGenProp_Color = "App_SBGenProp_Color";

            internal const string App_SBGenProp_Comments = "App_SBGenProp_Comments";

            internal const string App_SBGenProp_FillingType = "App_SBGenProp_FillingType";

            internal const string App_SBGenProp_Form = "App_SBGenProp_Form";

            internal const string App_SBGenProp_General = "App_SBGenProp_General";

            internal const string App_SBGenProp_Key = "App_SBGenProp_Key";

            internal const string App_SBGenProp_MinOilLevel = "App_SBGenProp_MinOilLevel";

            internal const string App_SBGenProp_PCBContent = "App_SBGenProp_PCBContent";

            internal const string App_SBGenProp_Status = "App_SBGenProp_Status";

            internal const string App_SBGenProp_StdOfMeasure = "App_SBGenProp_StdOfMeasure";

            internal const string App_SBPhysProp_CreepDistance = "App_SBPhysProp_CreepDistance";

            internal const string App_SBPhysProp_EffectiveGroundSleeve = "App_SBPhysProp_EffectiveGroundSleeve";

            internal const string App_SBPhysProp_FlangeBoltSize = "App_SBPhysProp_FlangeBoltSize";

            internal const string App_SBPhysProp_FlangeCircleDiameter = "App_SBPhysProp_FlangeCircleDiameter";

            internal const string App_SBPhysProp_FlangeToBottom = "App_SBPhysProp_FlangeToBottom";

            internal const string App_SBPhysProp_FlangeToDrawLeadPin = "App_SBPhysProp_FlangeToDrawLeadPin";

            internal const string App_SBPhysProp_FlangeToTop = "App_SBPhysProp_FlangeToTop";

            internal const string App_SBPhysProp_GasketInnerSeatDiameter = "App_SBPhysProp_GasketInnerSeatDiameter";

            internal const string App_SBPhysProp_GasketOuterSeatDiameter = "App_SBPhysProp_GasketOuterSeatDiameter";

            internal const string App_SBPhysProp_MaxDiameterAboveFlange = "App_SBPhysProp_MaxDiameterAboveFlange";

            internal const string App_SBPhysProp_MaxDiameterBelowFlange = "App_SBPhysProp_MaxDiameterBelowFlange";

            internal const string App_SBPhysProp_mm = "App_SBPhysProp_mm";

            internal const string App_SBPhysProp_NumberOfFlangeBolts = "App_SBPhysProp_NumberOfFlangeBolts";

            internal const string App_SBPhysProp_OverallLength = "App_SBPhysProp_OverallLength";

            internal const string App_SBPhysProp_Physical = "App_SBPhysProp_Physical";

            internal const string App_SBPhysProp_RecessDepth = "App_SBPhysProp_RecessDepth";

            internal const string App_SBPhysProp_SlotSize = "App_SBPhysProp_SlotSize";

            internal const string App_SBPhysProp_TotalWeight = "App_SBPhysProp_TotalWeight";

            internal const string App_SBPhysProp_TubeIDForDrawLead = "App_SBPhysProp_TubeIDForDrawLead";

            internal const string App_SBStudProp_Diameter = "App_SBStudProp_Diameter";

            internal const string App_SBStudProp_Length = "App_SBStudProp_Length";

            internal const string App_SBStudProp_Lower = "App_SBStudProp_Lower";

            internal const string App_SBStudProp_Studs = "App_SBStudProp_Studs";

            internal const string App_SBStudProp_ThreadSize = "App_SBStudProp_ThreadSize";

            internal const string App_SBStudProp_Type = "App_SBStudProp_Type";

            internal const string App_SBStudProp_Upper = "App_SBStudProp_Upper";

            internal const string App_SBStudProp_UseableThreads = "App_SBStudProp_UseableThreads";

            internal const string ApparatusName_TwoWindingTransformer_Wrap = "ApparatusName_TwoWindingTransformer_Wrap";

            internal const string AppArrester_AddArresterStack = "AppArrester_AddArresterStack";

            internal const string AppArrester_AddButtonToolTip = "AppArrester_AddButtonToolTip";

            internal const string AppArrester_ArresterCountWarning = "AppArrester_ArresterCountWarning";

            internal const string AppArrester_ArresterSetupDlg = "AppArrester_ArresterSetupDlg";

            internal const string AppArrester_CannotMoveInSession = "AppArrester_CannotMoveInSession";

            internal const string AppArrester_CatalogInfo = "AppArrester_CatalogInfo";

            internal const string AppArrester_Clone = "AppArrester_Clone";

            internal const string AppArrester_CloneArrester = "AppArrester_CloneArrester";

            internal const string AppArrester_CloneDesignation = "AppArrester_CloneDesignation";

            internal const string AppArrester_CloneSN = "AppArrester_CloneSN";

            internal const string AppArrester_CloneStack = "AppArrester_CloneStack";

            internal const string AppArrester_ConfirmCloneStack = "AppArrester_ConfirmCloneStack";

            internal const string AppArrester_ConfirmDelete = "AppArrester_ConfirmDelete";

            internal const string AppArrester_ConfirmDeleteSpecific = "AppArrester_ConfirmDeleteSpecific";

            internal const string AppArrester_ConfirmDeleteSpecificSerialNumber = "AppArrester_ConfirmDeleteSpecificSerialNumber";

            internal const string AppArrester_ConfirmDeleteStack = "AppArrester_ConfirmDeleteStack";

            internal const string AppArrester_ConfirmMoveArrester = "AppArrester_ConfirmMoveArrester";

            internal const string AppArrester_ConfirmReplaceStack = "AppArrester_ConfirmReplaceStack";

            internal const string AppArrester_ConfirmRestoreArrester = "AppArrester_ConfirmRestoreArrester";

            internal const string AppArrester_DeleteArrester = "AppArrester_DeleteArrester";

            internal const string AppArrester_DeleteStackToolTip = "AppArrester_DeleteStackToolTip";

            internal const string AppArrester_DuplicateSerialNumber = "AppArrester_DuplicateSerialNumber";

            internal const string AppArrester_EmptyRowToolTip = "AppArrester_EmptyRowToolTip";

            internal const string AppArrester_EnterValueOrDeleteRow = "AppArrester_EnterValueOrDeleteRow";

            internal const string AppArrester_ErrorMessagePreface = "AppArrester_ErrorMessagePreface";

            internal const string AppArrester_FormattingString = "AppArrester_FormattingString";

            internal const string AppArrester_IgnoreWarnings = "AppArrester_IgnoreWarnings";

            internal const string AppArrester_Location = "AppArrester_Location";

            internal const string AppArrester_Lookup = "AppArrester_Lookup";

            internal const string AppArrester_Mfg = "AppArrester_Mfg";

            internal const string AppArrester_Misc = "AppArrester_Misc";

            internal const string AppArrester_MoveArrester = "AppArrester_MoveArrester";

            internal const string AppArrester_NoArresterInSession = "AppArrester_NoArresterInSession";

            internal const string AppArrester_NoDelete = "AppArrester_NoDelete";

            internal const string AppArrester_NonSequentialStackOrder = "AppArrester_NonSequentialStackOrder";

            internal const string AppArrester_NoStackDelete = "AppArrester_NoStackDelete";

            internal const string AppArrester_OverallCat = "AppArrester_OverallCat";

            internal const string AppArrester_Phase = "AppArrester_Phase";

            internal const string AppArrester_PhaseDesignatorRequired = "AppArrester_PhaseDesignatorRequired";

            internal const string AppArrester_RatedV = "AppArrester_RatedV";

            internal const string AppArrester_Replace = "AppArrester_Replace";

            internal const string AppArrester_ReplaceArrester = "AppArrester_ReplaceArrester";

            internal const string AppArrester_ReplaceDesignation = "AppArrester_ReplaceDesignation";

            internal const string AppArrester_ReplaceSN = "AppArrester_ReplaceSN";

            internal const string AppArrester_ReplaceStack = "AppArrester_ReplaceStack";

            internal const string AppArrester_RestoreArrester = "AppArrester_RestoreArrester";

            internal const string AppArrester_SerialNum = "AppArrester_SerialNum";

            internal const string AppArrester_SerialNumberRequired = "AppArrester_SerialNumberRequired";

            internal const string AppArrester_StackHeightExceeded = "AppArrester_StackHeightExceeded";

            internal const string AppArrester_StackOrderDuplicated = "AppArrester_StackOrderDuplicated";

            internal const string AppArrester_StackOrderRequired = "AppArrester_StackOrderRequired";

            internal const string AppArrester_StkOrder = "AppArrester_StkOrder";

            internal const string AppArrester_SwapArresterPosition = "AppArrester_SwapArresterPosition";

            internal const string AppArrester_TestV = "AppArrester_TestV";

            internal const string AppArrester_TestVoltageExceedsRating = "AppArrester_TestVoltageExceedsRating";

            internal const string AppArrester_Top = "AppArrester_Top";

            internal const string AppArrester_Type = "AppArrester_Type";

            internal const string AppArrester_UnitCat = "AppArrester_UnitCat";

            internal const string AppArrester_Voltage = "AppArrester_Voltage";

            internal const string AppArrester_WarningMessagePreface = "AppArrester_WarningMessagePreface";

            internal const string AppBushing_Above = "AppBushing_Above";

            internal const string AppBushing_AddButtonToolTip = "AppBushing_AddButtonToolTip";

            internal const string AppBushing_Amps = "AppBushing_Amps";

            internal const string AppBushing_Below = "AppBushing_Below";

            internal const string AppBushing_BIL = "AppBushing_BIL";

            internal const string AppBushing_Bolts = "AppBushing_Bolts";

            internal const string AppBushing_BoltSize = "AppBushing_BoltSize";

            internal const string AppBushing_BtnClone = "AppBushing_BtnClone";

            internal const string AppBushing_BtnCloneToolTip = "AppBushing_BtnCloneToolTip";

            internal const string AppBushing_BtnMove = "AppBushing_BtnMove";

            internal const string AppBushing_BtnMoveToolTip = "AppBushing_BtnMoveToolTip";

            internal const string AppBushing_BtnReplace = "AppBushing_BtnReplace";

            internal const string AppBushing_BtnReplaceToolTip = "AppBushing_BtnReplaceToolTip";

            internal const string AppBushing_CatNum = "AppBushing_CatNum";

            internal const string AppBushing_ChooseMfgFirstToolTip = "AppBushing_ChooseMfgFirstToolTip";

            internal const string AppBushing_CircleDia = "AppBushing_CircleDia";

            internal const string AppBushing_Class = "AppBushing_Class";

            internal const string AppBushing_ConfirmDelete = "AppBushing_ConfirmDelete";

            internal const string AppBushing_ConfirmDeleteSpecific = "AppBushing_ConfirmDeleteSpecific";

            internal const string AppBushing_Creep = "AppBushing_Creep";

            internal const string AppBushing_DeleteButtonToolTip = "AppBushing_DeleteButtonToolTip";

            internal const string AppBushing_Depth = "AppBushing_Depth";

            internal const string AppBushing_DesignationAndSerialNumberRequired = "AppBushing_DesignationAndSerialNumberRequired";

            internal const string AppBushing_DetailBanner2 = "AppBushing_DetailBanner2";

            internal const string AppBushing_DimsHdr = "AppBushing_DimsHdr";

            internal const string AppBushing_Drawing = "AppBushing_Drawing";

            internal const string AppBushing_DrawLead = "AppBushing_DrawLead";

            internal const string AppBushing_EffGndSleeve = "AppBushing_EffGndSleeve";

            internal const string AppBushing_FlangeDims = "AppBushing_FlangeDims";

            internal const string AppBushing_GasketInnerDia = "AppBushing_GasketInnerDia";

            internal const string AppBushing_GasketOuterDia = "AppBushing_GasketOuterDia";

            internal const string AppBushing_Length = "AppBushing_Length";

            internal const string AppBushing_MaxDiameters = "AppBushing_MaxDiameters";

            internal const string AppBushing_NoDelete = "AppBushing_NoDelete";

            internal const string AppBushing_Other = "AppBushing_Other";

            internal const string AppBushing_ReqdBanner = "AppBushing_ReqdBanner";

            internal const string AppBushing_ReqdC1 = "AppBushing_ReqdC1";

            internal const string AppBushing_ReqdC2 = "AppBushing_ReqdC2";

            internal const string AppBushing_ReqdCapacitance = "AppBushing_ReqdCapacitance";

            internal const string AppBushing_ReqdDesignation = "AppBushing_ReqdDesignation";

            internal const string AppBushing_ReqdHdr = "AppBushing_ReqdHdr";

            internal const string AppBushing_ReqdMfg = "AppBushing_ReqdMfg";

            internal const string AppBushing_ReqdPctPowerFactor = "AppBushing_ReqdPctPowerFactor";

            internal const string AppBushing_ReqdRatedVoltage = "AppBushing_ReqdRatedVoltage";

            internal const string AppBushing_ReqdSerialNum = "AppBushing_ReqdSerialNum";

            internal const string AppBushing_ReqdType = "AppBushing_ReqdType";

            internal const string AppBushing_SelectAll = "AppBushing_SelectAll";

            internal const string AppBushing_SlotSize = "AppBushing_SlotSize";

            internal const string AppBushing_SNAlreadyUsed = "AppBushing_SNAlreadyUsed";

            internal const string AppBushing_SONum = "AppBushing_SONum";

            internal const string AppBushing_StatusReplace = "AppBushing_StatusReplace";

            internal const string AppBushing_Style = "AppBushing_Style";

            internal const string AppBushing_SumryClone = "AppBushing_SumryClone";

            internal const string AppBushing_SumryCloneDesignation = "AppBushing_SumryCloneDesignation";

            internal const string AppBushing_SumryCloneSN = "AppBushing_SumryCloneSN";

            internal const string AppBushing_SumryDuplicateDesignators = "AppBushing_SumryDuplicateDesignators";

            internal const string AppBushing_SumryInvalidDesignation = "AppBushing_SumryInvalidDesignation";

            internal const string AppBushing_SumryReplace = "AppBushing_SumryReplace";

            internal const string AppBushing_SumryReplaceDesignation = "AppBushing_SumryReplaceDesignation";

            internal const string AppBushing_SumryReplaceSN = "AppBushing_SumryReplaceSN";

            internal const string AppBushing_SumryRestoreAndReplaceBushing = "AppBushing_SumryRestoreAndReplaceBushing";

            internal const string AppBushing_SumryRestoreReplacedBushing = "AppBushing_SumryRestoreReplacedBushing";

            internal const string AppBushing_SumryWinding = "AppBushing_SumryWinding";

            internal const string AppBushing_Tap = "AppBushing_Tap";

            internal const string AppBushing_ToBot = "AppBushing_ToBot";

            internal const string AppBushing_ToPin = "AppBushing_ToPin";

            internal const string AppBushing_ToTop = "AppBushing_ToTop";

            internal const string AppBushing_TubeID = "AppBushing_TubeID";

            internal const string AppBushing_Units = "AppBushing_Units";

            internal const string AppBushing_Weight = "AppBushing_Weight";

            internal const string AppBushing_Year = "AppBushing_Year";

            internal const string AppBushingSumry_Amps = "AppBushingSumry_Amps";

            internal const string AppBushingSumry_CatNum = "AppBushingSumry_CatNum";

            internal const string AppBushingSumry_Class = "AppBushingSumry_Class";

            internal const string AppBushingSumry_Mfg = "AppBushingSumry_Mfg";

            internal const string AppBushingSumry_RatedVoltage = "AppBushingSumry_RatedVoltage";

            internal const string AppBushingSumry_SerialNum = "AppBushingSumry_SerialNum";

            internal const string AppBushingSumry_Type = "AppBushingSumry_Type";

            internal const string AppCablesAndTerminations_ConductorSize = "AppCablesAndTerminations_ConductorSize";

            internal const string AppCablesAndTerminations_Configuration = "AppCablesAndTerminations_Configuration";

            internal const string AppCablesAndTerminations_DetailsHeader = "AppCablesAndTerminations_DetailsHeader";

            internal const string AppCablesAndTerminations_Installation = "AppCablesAndTerminations_Installation";

            internal const string AppCablesAndTerminations_InsulationThickness = "AppCablesAndTerminations_InsulationThickness";

            internal const string AppCablesAndTerminations_InsulationType = "AppCablesAndTerminations_InsulationType";

            internal const string AppCablesAndTerminations_Length = "AppCablesAndTerminations_Length";

            internal const string AppCablesAndTerminations_MfgTradeName = "AppCablesAndTerminations_MfgTradeName";

            internal const string AppCapacitor_AddButtonToolTip = "AppCapacitor_AddButtonToolTip";

            internal const string AppCapacitor_Capacitance = "AppCapacitor_Capacitance";

            internal const string AppCapacitor_CatalogNumber = "AppCapacitor_CatalogNumber";

            internal const string AppCapacitor_Class = "AppCapacitor_Class";

            internal const string AppCapacitor_Clone = "AppCapacitor_Clone";

            internal const string AppCapacitor_CloneCapacitor = "AppCapacitor_CloneCapacitor";

            internal const string AppCapacitor_CloneDesignation = "AppCapacitor_CloneDesignation";

            internal const string AppCapacitor_CloneSN = "AppCapacitor_CloneSN";

            internal const string AppCapacitor_ConfirmDelete = "AppCapacitor_ConfirmDelete";

            internal const string AppCapacitor_ConfirmDeleteSpecific = "AppCapacitor_ConfirmDeleteSpecific";

            internal const string AppCapacitor_DeleteButtonToolTip = "AppCapacitor_DeleteButtonToolTip";

            internal const string AppCapacitor_Designator1 = "AppCapacitor_Designator1";

            internal const string AppCapacitor_Designator10 = "AppCapacitor_Designator10";

            internal const string AppCapacitor_Designator11 = "AppCapacitor_Designator11";

            internal const string AppCapacitor_Designator12 = "AppCapacitor_Designator12";

            internal const string AppCapacitor_Designator13 = "AppCapacitor_Designator13";

            internal const string AppCapacitor_Designator14 = "AppCapacitor_Designator14";

            internal const string AppCapacitor_Designator15 = "AppCapacitor_Designator15";

            internal const string AppCapacitor_Designator16 = "AppCapacitor_Designator16";

            internal const string AppCapacitor_Designator17 = "AppCapacitor_Designator17";

            internal const string AppCapacitor_Designator18 = "AppCapacitor_Designator18";

            internal const string AppCapacitor_Designator19 = "AppCapacitor_Designator19";

            internal const string AppCapacitor_Designator2 = "AppCapacitor_Designator2";

            internal const string AppCapacitor_Designator20 = "AppCapacitor_Designator20";

            internal const string AppCapacitor_Designator21 = "AppCapacitor_Designator21";

            internal const string AppCapacitor_Designator22 = "AppCapacitor_Designator22";

            internal const string AppCapacitor_Designator23 = "AppCapacitor_Designator23";

            internal const string AppCapacitor_Designator24 = "AppCapacitor_Designator24";

            internal const string AppCapacitor_Designator25 = "AppCapacitor_Designator25";

            internal const string AppCapacitor_Designator26 = "AppCapacitor_Designator26";

            internal const string AppCapacitor_Designator27 = "AppCapacitor_Designator27";

            internal const string AppCapacitor_Designator28 = "AppCapacitor_Designator28";

            internal const string AppCapacitor_Designator29 = "AppCapacitor_Designator29";

            internal const string AppCapacitor_Designator3 = "AppCapacitor_Designator3";

            internal const string AppCapacitor_Designator30 = "AppCapacitor_Designator30";

            internal const string AppCapacitor_Designator31 = "AppCapacitor_Designator31";

            internal const string AppCapacitor_Designator32 = "AppCapacitor_Designator32";

            internal const string AppCapacitor_Designator33 = "AppCapacitor_Designator33";

            internal const string AppCapacitor_Designator34 = "AppCapacitor_Designator34";

            internal const string AppCapacitor_Designator35 = "AppCapacitor_Designator35";

            internal const string AppCapacitor_Designator36 = "AppCapacitor_Designator36";

            internal const string AppCapacitor_Designator4 = "AppCapacitor_Designator4";

            internal const string AppCapacitor_Designator5 = "AppCapacitor_Designator5";

            internal const string AppCapacitor_Designator6 = "AppCapacitor_Designator6";

            internal const string AppCapacitor_Designator7 = "AppCapacitor_Designator7";

            internal const string AppCapacitor_Designator8 = "AppCapacitor_Designator8";

            internal const string AppCapacitor_Designator9 = "AppCapacitor_Designator9";

            internal const string AppCapacitor_Drawing = "AppCapacitor_Drawing";

            internal const string AppCapacitor_DuplicateDesignationValue = "AppCapacitor_DuplicateDesignationValue";

            internal const string AppCapacitor_DuplicateSerialNumber = "AppCapacitor_DuplicateSerialNumber";

            internal const string AppCapacitor_ID = "AppCapacitor_ID";

            internal const string AppCapacitor_IDandSerialNumberRequired = "AppCapacitor_IDandSerialNumberRequired";

            internal const string AppCapacitor_Manufacturer = "AppCapacitor_Manufacturer";

            internal const string AppCapacitor_MoveCapacitor = "AppCapacitor_MoveCapacitor";

            internal const string AppCapacitor_NoDelete = "AppCapacitor_NoDelete";

            internal const string AppCapacitor_Other = "AppCapacitor_Other";

            internal const string AppCapacitor_PowerFactor = "AppCapacitor_PowerFactor";

            internal const string AppCapacitor_Replace = "AppCapacitor_Replace";

            internal const string AppCapacitor_ReplaceCapacitor = "AppCapacitor_ReplaceCapacitor";

            internal const string AppCapacitor_ReplaceDesignation = "AppCapacitor_ReplaceDesignation";

            internal const string AppCapacitor_ReplaceSN = "AppCapacitor_ReplaceSN";

            internal const string AppCapacitor_SerialNumber = "AppCapacitor_SerialNumber";

            internal const string AppCapacitor_Style = "AppCapacitor_Style";

            internal const string AppCapacitor_Type = "AppCapacitor_Type";

            internal const string AppCurrentTransformer_Amps = "AppCurrentTransformer_Amps";

            internal const string AppCurrentTransformer_C1Capacitance = "AppCurrentTransformer_C1Capacitance";

            internal const string AppCurrentTransformer_C1PercentPF = "AppCurrentTransformer_C1PercentPF";

            internal const string AppCurrentTransformer_C2Capacitance = "AppCurrentTransformer_C2Capacitance";

            internal const string AppCurrentTransformer_C2PercentPF = "AppCurrentTransformer_C2PercentPF";

            internal const string AppCurrentTransformer_CatalogStyleNum = "AppCurrentTransformer_CatalogStyleNum";

            internal const string AppCurrentTransformer_Class = "AppCurrentTransformer_Class";

            internal const string AppCurrentTransformer_DetailsHeader = "AppCurrentTransformer_DetailsHeader";

            internal const string AppCurrentTransformer_Input = "AppCurrentTransformer_Input";

            internal const string AppCurrentTransformer_InsulationType = "AppCurrentTransformer_InsulationType";

            internal const string AppCurrentTransformer_kV = "AppCurrentTransformer_kV";

            internal const string AppCurrentTransformer_Manufacturer = "AppCurrentTransformer_Manufacturer";

            internal const string AppCurrentTransformer_Output = "AppCurrentTransformer_Output";

            internal const string AppCurrentTransformer_Phase = "AppCurrentTransformer_Phase";

            internal const string AppCurrentTransformer_RatiosHeader = "AppCurrentTransformer_RatiosHeader";

            internal const string AppCurrentTransformer_SerialNumber = "AppCurrentTransformer_SerialNumber";

            internal const string AppCurrentTransformer_Terminal = "AppCurrentTransformer_Terminal";

            internal const string AppCurrentTransformer_Type = "AppCurrentTransformer_Type";

            internal const string AppCurrentTransformer_YearOfMfr = "AppCurrentTransformer_YearOfMfr";

            internal const string AppLayout_A = "AppLayout_A";

            internal const string AppLayout_Alternate = "AppLayout_Alternate";

            internal const string AppLayout_B = "AppLayout_B";

            internal const string AppLayout_C = "AppLayout_C";

            internal const string AppLayout_Core = "AppLayout_Core";

            internal const string AppLayout_D = "AppLayout_D";

            internal const string AppLayout_DETCLoc = "AppLayout_DETCLoc";

            internal const string AppLayout_Excitation = "AppLayout_Excitation";

            internal const string AppLayout_HV = "AppLayout_HV";

            internal const string AppLayout_HVLV = "AppLayout_HVLV";

            internal const string AppLayout_LTCLoc = "AppLayout_LTCLoc";

            internal const string AppLayout_LV = "AppLayout_LV";

            internal const string AppLayout_TV = "AppLayout_TV";

            internal const string AppLayout_Windings = "AppLayout_Windings";

            internal const string AppLayout_WindingsBanner = "AppLayout_WindingsBanner";

            internal const string AppLReact_AddLR = "AppLReact_AddLR";

            internal const string AppLReact_BaseV = "AppLReact_BaseV";

            internal const string AppLReact_BaseVA = "AppLReact_BaseVA";

            internal const string AppLReact_ConfirmDelete = "AppLReact_ConfirmDelete";

            internal const string AppLReact_DeleteLR = "AppLReact_DeleteLR";

            internal const string AppLReact_DETC = "AppLReact_DETC";

            internal const string AppLReact_DuplicateDETCLTC = "AppLReact_DuplicateDETCLTC";

            internal const string AppLReact_Impedance = "AppLReact_Impedance";

            internal const string AppLReact_LTC = "AppLReact_LTC";

            internal const string AppLReact_NoDelete = "AppLReact_NoDelete";

            internal const string AppMiscellaneous_Detail = "AppMiscellaneous_Detail";

            internal const string AppMoveArresterDialog_ArrestersInService = "AppMoveArresterDialog_ArrestersInService";

            internal const string AppMoveArresterDialog_Cancel = "AppMoveArresterDialog_Cancel";

            internal const string AppMoveArresterDialog_ClickOnArrester = "AppMoveArresterDialog_ClickOnArrester";

            internal const string AppMoveArresterDialog_Confirmation = "AppMoveArresterDialog_Confirmation";

            internal const string AppMoveArresterDialog_OK = "AppMoveArresterDialog_OK";

            internal const string AppMoveArresterDialog_Title = "AppMoveArresterDialog_Title";

            internal const string AppMoveBushingDialog_BushingsInService = "AppMoveBushingDialog_BushingsInService";

            internal const string AppMoveBushingDialog_Cancel = "AppMoveBushingDialog_Cancel";

            internal const string AppMoveBushingDialog_ClickOnBushing = "AppMoveBushingDialog_ClickOnBushing";

            internal const string AppMoveBushingDialog_Confirmation = "AppMoveBushingDialog_Confirmation";

            internal const string AppMoveBushingDialog_OK = "AppMoveBushingDialog_OK";

            internal const string AppMoveBushingDialog_Title = "AppMoveBushingDialog_Title";

            internal const string AppMoveCapacitorDialog_Cancel = "AppMoveCapacitorDialog_Cancel";

            internal const string AppMoveCapacitorDialog_CapacitorsInService = "AppMoveCapacitorDialog_CapacitorsInService";

            internal const string AppMoveCapacitorDialog_ClickOnCapacitor = "AppMoveCapacitorDialog_ClickOnCapacitor";

            internal const string AppMoveCapacitorDialog_Confirmation = "AppMoveCapacitorDialog_Confirmation";

            internal const string AppMoveCapacitorDialog_OK = "AppMoveCapacitorDialog_OK";

            internal const string AppMoveCapacitorDialog_Title = "AppMoveCapacitorDialog_Title";

            internal const string AppPanel_AdminHint = "AppPanel_AdminHint";

            internal const string AppPotentialTransformer_DetailsHeader = "AppPotentialTransformer_DetailsHeader";

            internal const string AppPotentialTransformer_PercentSign = "AppPotentialTransformer_PercentSign";

            internal const string AppPotentialTransformer_VA = "AppPotentialTransformer_VA";

            internal const string AppTab_AirBlastBreakerNameplate = "AppTab_AirBlastBreakerNameplate";

            internal const string AppTab_AirMagneticBreakerNameplate = "AppTab_AirMagneticBreakerNameplate";

            internal const string AppTab_Arrester = "AppTab_Arrester";

            internal const string AppTab_Bushing = "AppTab_Bushing";

            internal const string AppTab_CablesAndTerminationsNameplate = "AppTab_CablesAndTerminationsNameplate";

            internal const string AppTab_Capacitor = "AppTab_Capacitor";

            internal const string AppTab_CapBankCapacitorNameplate = "AppTab_CapBankCapacitorNameplate";

            internal const string AppTab_CapBankNameplate = "AppTab_CapBankNameplate";

            internal const string AppTab_CCNameplate = "AppTab_CCNameplate";

            internal const string AppTab_CurrentTransformer = "AppTab_CurrentTransformer";

            internal const string AppTab_CurrentTransformerNameplate = "AppTab_CurrentTransformerNameplate";

            internal const string AppTab_Details = "AppTab_Details";

            internal const string AppTab_Exciter = "AppTab_Exciter";

            internal const string AppTab_LiveTankBreakerNameplate = "AppTab_LiveTankBreakerNameplate";

            internal const string AppTab_LReact = "AppTab_LReact";

            internal const string AppTab_MiscellaneousNameplate = "AppTab_MiscellaneousNameplate";

            internal const string AppTab_Motor = "AppTab_Motor";

            internal const string AppTab_Notes = "AppTab_Notes";

            internal const string AppTab_OilBreakerNameplate = "AppTab_OilBreakerNameplate";

            internal const string AppTab_PhysLayout = "AppTab_PhysLayout";

            internal const string AppTab_PotentialTransformerNameplate = "AppTab_PotentialTransformerNameplate";

            internal const string AppTab_ReactorNameplate = "AppTab_ReactorNameplate";

            internal const string AppTab_RecloserNameplate = "AppTab_RecloserNameplate";

            internal const string AppTab_RMNameplate = "AppTab_RMNameplate";

            internal const string AppTab_SF6BreakerNameplate = "AppTab_SF6BreakerNameplate";

            internal const string AppTab_SpareBushingNameplate = "AppTab_SpareBushingNameplate";

            internal const string AppTab_SurgeArresterNameplate = "AppTab_SurgeArresterNameplate";

            internal const string AppTab_TapChanger = "AppTab_TapChanger";

            internal const string AppTab_TapChanger_Wrap = "AppTab_TapChanger_Wrap";

            internal const string AppTab_TapValuesAndRatio = "AppTab_TapValuesAndRatio";

            internal const string AppTab_Terminations = "AppTab_Terminations";

            internal const string AppTab_Transformer2W_Wrap = "AppTab_Transformer2W_Wrap";

            internal const string AppTab_Transformer3W_Wrap = "AppTab_Transformer3W_Wrap";

            internal const string AppTab_TransformerAuto = "AppTab_TransformerAuto";

            internal const string AppTab_TransformerDry_Wrap = "AppTab_TransformerDry_Wrap";

            internal const string AppTab_VacuumBreakerNameplate = "AppTab_VacuumBreakerNameplate";

            internal const string AppTab_VoltageRegulatorNameplate = "AppTab_VoltageRegulatorNameplate";

            internal const string AppTaps_AddNewTapPosition = "AppTaps_AddNewTapPosition";

            internal const string AppTaps_AddTT = "AppTaps_AddTT";

            internal const string AppTaps_AllTapPositionsHaveBeenDefined = "AppTaps_AllTapPositionsHaveBeenDefined";

            internal const string AppTaps_AllWindingsAssigned = "AppTaps_AllWindingsAssigned";

            internal const string AppTaps_Boost = "AppTaps_Boost";

            internal const string AppTaps_Buck = "AppTaps_Buck";

            internal const string AppTaps_CantDetermineRowsToAdd = "AppTaps_CantDetermineRowsToAdd";

            internal const string AppTaps_ConfirmDelete = "AppTaps_ConfirmDelete";

            internal const string AppTaps_Continue = "AppTaps_Continue";

            internal const string AppTaps_CustomTapHasAlreadyBeenDefined = "AppTaps_CustomTapHasAlreadyBeenDefined";

            internal const string AppTaps_CustomTaps = "AppTaps_CustomTaps";

            internal const string AppTaps_CustomTapsCantBeAddedWithoutNameplate = "AppTaps_CustomTapsCantBeAddedWithoutNameplate";

            internal const string AppTaps_CustomTapsDefined_OkToRemove = "AppTaps_CustomTapsDefined_OkToRemove";

            internal const string AppTaps_DelayAfterMovement = "AppTaps_DelayAfterMovement";

            internal const string AppTaps_DeleteButtonToolTip = "AppTaps_DeleteButtonToolTip";

            internal const string AppTaps_DeleteTitle = "AppTaps_DeleteTitle";

            internal const string AppTaps_Desc = "AppTaps_Desc";

            internal const string AppTaps_DETCName = "AppTaps_DETCName";

            internal const string AppTaps_DETCRowLabel = "AppTaps_DETCRowLabel";

            internal const string AppTaps_DoYouWantToDeleteThisCustomTapPositionDef = "AppTaps_DoYouWantToDeleteThisCustomTapPositionDef";

            internal const string AppTaps_DoYouWishToProceedWithPositionChanges = "AppTaps_DoYouWishToProceedWithPositionChanges";

            internal const string AppTaps_EnterValueOrDeleteRow = "AppTaps_EnterValueOrDeleteRow";

            internal const string AppTaps_ImportantNotePositionsCannotBeMapped = "AppTaps_ImportantNotePositionsCannotBeMapped";

            internal const string AppTaps_Label = "AppTaps_Label";

            internal const string AppTaps_LTCRowLabel = "AppTaps_LTCRowLabel";

            internal const string AppTaps_MaxOLTCTaps = "AppTaps_MaxOLTCTaps";

            internal const string AppTaps_Mfg = "AppTaps_Mfg";

            internal const string AppTaps_MoveWindingTitle = "AppTaps_MoveWindingTitle";

            internal const string AppTaps_MsgBoxTitle = "AppTaps_MsgBoxTitle";

            internal const string AppTaps_NamePref = "AppTaps_NamePref";

            internal const string AppTaps_NeutralPositions = "AppTaps_NeutralPositions";

            internal const string AppTaps_NoMoreThanSixTapChangersPerWinding = "AppTaps_NoMoreThanSixTapChangersPerWinding";

            internal const string AppTaps_NoNeutralPositionDefined = "AppTaps_NoNeutralPositionDefined";

            internal const string AppTaps_NoTapChangerSupport = "AppTaps_NoTapChangerSupport";

            internal const string AppTaps_NoWindingAssigned = "AppTaps_NoWindingAssigned";

            internal const string AppTaps_OilVol = "AppTaps_OilVol";

            internal const string AppTaps_OLTCName = "AppTaps_OLTCName";

            internal const string AppTaps_OnlyOneOLTC = "AppTaps_OnlyOneOLTC";

            internal const string AppTaps_PleaseCorrectHighlightedRowsTryAgain = "AppTaps_PleaseCorrectHighlightedRowsTryAgain";

            internal const string AppTaps_PleaseSelectAWinding = "AppTaps_PleaseSelectAWinding";

            internal const string AppTaps_Position = "AppTaps_Position";

            internal const string AppTaps_PulseDuration = "AppTaps_PulseDuration";

            internal const string AppTaps_Rows = "AppTaps_Rows";

            internal const string AppTaps_Steps = "AppTaps_Steps";

            internal const string AppTaps_StepsDown = "AppTaps_StepsDown";

            internal const string AppTaps_StepsDownTip = "AppTaps_StepsDownTip";

            internal const string AppTaps_StepsUp = "AppTaps_StepsUp";

            internal const string AppTaps_StepsUpTip = "AppTaps_StepsUpTip";

            internal const string AppTaps_TapChangerNameplates = "AppTaps_TapChangerNameplates";

            internal const string AppTaps_TapInUse_ByTests = "AppTaps_TapInUse_ByTests";

            internal const string AppTaps_TapInUse_ReviewLR = "AppTaps_TapInUse_ReviewLR";

            internal const string AppTaps_ThereAreReferencesToThisTapChanger = "AppTaps_ThereAreReferencesToThisTapChanger";

            internal const string AppTaps_Type = "AppTaps_Type";

            internal const string AppTaps_UseOnlyCustomPositionsInTests = "AppTaps_UseOnlyCustomPositionsInTests";

            internal const string AppTaps_Winding = "AppTaps_Winding";

            internal const string AppTaps_WindingInUse = "AppTaps_WindingInUse";

            internal const string AppTaps_WindingInUseByOLTC = "AppTaps_WindingInUseByOLTC";

            internal const string AppTaps_YouveChangedStepsUpStepsDownNeutrals = "AppTaps_YouveChangedStepsUpStepsDownNeutrals";

            internal const string AppTermination_AddButtonToolTip = "AppTermination_AddButtonToolTip";

            internal const string AppTermination_C1Capacitance = "AppTermination_C1Capacitance";

            internal const string AppTermination_C1PowerFactor = "AppTermination_C1PowerFactor";

            internal const string AppTermination_C2Capacitance = "AppTermination_C2Capacitance";

            internal const string AppTermination_C2PowerFactor = "AppTermination_C2PowerFactor";

            internal const string AppTermination_Clone = "AppTermination_Clone";

            internal const string AppTermination_CloneDesignation = "AppTermination_CloneDesignation";

            internal const string AppTermination_CloneTermination = "AppTermination_CloneTermination";

            internal const string AppTermination_CloneTerminationID = "AppTermination_CloneTerminationID";

            internal const string AppTermination_ConfirmDelete = "AppTermination_ConfirmDelete";

            internal const string AppTermination_ConfirmDeleteSpecific = "AppTermination_ConfirmDeleteSpecific";

            internal const string AppTermination_DeleteButtonToolTip = "AppTermination_DeleteButtonToolTip";

            internal const string AppTermination_DuplicateSerialNumberValue = "AppTermination_DuplicateSerialNumberValue";

            internal const string AppTermination_DuplicateTerminationValue = "AppTermination_DuplicateTerminationValue";

            internal const string AppTermination_ID = "AppTermination_ID";

            internal const string AppTermination_IDRequired = "AppTermination_IDRequired";

            internal const string AppTermination_Location = "AppTermination_Location";

            internal const string AppTermination_Manufacturer = "AppTermination_Manufacturer";

            internal const string AppTermination_MoveTermination = "AppTermination_MoveTermination";

            internal const string AppTermination_NoDelete = "AppTermination_NoDelete";

            internal const string AppTermination_Phase = "AppTermination_Phase";

            internal const string AppTermination_PhasePrime = "AppTermination_PhasePrime";

            internal const string AppTermination_Replace = "AppTermination_Replace";

            internal const string AppTermination_ReplaceDesignation = "AppTermination_ReplaceDesignation";

            internal const string AppTermination_ReplaceTermination = "AppTermination_ReplaceTermination";

            internal const string AppTermination_ReplaceTerminationID = "AppTermination_ReplaceTerminationID";

            internal const string AppTermination_SerialNumber = "AppTermination_SerialNumber";

            internal const string AppTermination_Type = "AppTermination_Type";

            internal const string ArresterDlg_AddSurgeArresterTitle = "ArresterDlg_AddSurgeArresterTitle";

            internal const string ArresterDlg_AllManufacturers = "ArresterDlg_AllManufacturers";

            internal const string ArresterDlg_AllOverallNumbers = "ArresterDlg_AllOverallNumbers";

            internal const string ArresterDlg_AllUnitNumbers = "ArresterDlg_AllUnitNumbers";

            internal const string ArresterDlg_CancelBtn = "ArresterDlg_CancelBtn";

            internal const string ArresterDlg_Manufacturer = "ArresterDlg_Manufacturer";

            internal const string ArresterDlg_Miscellaneous = "ArresterDlg_Miscellaneous";

            internal const string ArresterDlg_OverallCatalogNumber = "ArresterDlg_OverallCatalogNumber";

            internal const string ArresterDlg_OverallNumber = "ArresterDlg_OverallNumber";

            internal const string ArresterDlg_SelectArresterBtn = "ArresterDlg_SelectArresterBtn";

            internal const string ArresterDlg_SelectArresterTitle = "ArresterDlg_SelectArresterTitle";

            internal const string ArresterDlg_SelectionFilters = "ArresterDlg_SelectionFilters";

            internal const string ArresterDlg_SortingToolTip = "ArresterDlg_SortingToolTip";

            internal const string ArresterDlg_StackOrder = "ArresterDlg_StackOrder";

            internal const string ArresterDlg_Type = "ArresterDlg_Type";

            internal const string ArresterDlg_UnitCatalogNumber = "ArresterDlg_UnitCatalogNumber";

            internal const string ArresterDlg_UnitNumber = "ArresterDlg_UnitNumber";

            internal const string AutoSave_CannotCreateFolder = "AutoSave_CannotCreateFolder";

            internal const string AutoSave_FileWillBeSavedIn = "AutoSave_FileWillBeSavedIn";

            internal const string AutoSave_FolderDoesNotExist_CreateIt = "AutoSave_FolderDoesNotExist_CreateIt";

            internal const string AutoSave_InvalidFolderName = "AutoSave_InvalidFolderName";

            internal const string AutoSave_SaveProblemRetry = "AutoSave_SaveProblemRetry";

            internal const string AutoSave_WarningDialog = "AutoSave_WarningDialog";

            internal const string Breaker_CR_Amps = "Breaker_CR_Amps";

            internal const string Breaker_CR_Banner = "Breaker_CR_Banner";

            internal const string Breaker_CR_BusLength = "Breaker_CR_BusLength";

            internal const string Breaker_CR_Connections = "Breaker_CR_Connections";

            internal const string Breaker_CR_Mfg = "Breaker_CR_Mfg";

            internal const string Breaker_CR_SerialNumber = "Breaker_CR_SerialNumber";

            internal const string Breaker_CR_TestInstrument = "Breaker_CR_TestInstrument";

            internal const string Breaker_GasTest_Banner = "Breaker_GasTest_Banner";

            internal const string Breaker_GasTest_Connection = "Breaker_GasTest_Connection";

            internal const string Breaker_GasTest_DewPoint = "Breaker_GasTest_DewPoint";

            internal const string Breaker_GasTest_Moisture = "Breaker_GasTest_Moisture";

            internal const string Breaker_GasTest_Pressure = "Breaker_GasTest_Pressure";

            internal const string Breaker_HP_AC = "Breaker_HP_AC";

            internal const string Breaker_HP_Bushing = "Breaker_HP_Bushing";

            internal const string Breaker_HP_Closed = "Breaker_HP_Closed";

            internal const string Breaker_HP_Connections = "Breaker_HP_Connections";

            internal const string Breaker_HP_DC = "Breaker_HP_DC";

            internal const string Breaker_HP_kV = "Breaker_HP_kV";

            internal const string Breaker_HP_Mfg = "Breaker_HP_Mfg";

            internal const string Breaker_HP_Minutes = "Breaker_HP_Minutes";

            internal const string Breaker_HP_Open = "Breaker_HP_Open";

            internal const string Breaker_HP_PassFail = "Breaker_HP_PassFail";

            internal const string Breaker_HP_Phase = "Breaker_HP_Phase";

            internal const string Breaker_HP_SerialNumber = "Breaker_HP_SerialNumber";

            internal const string Breaker_HP_TestInstrument = "Breaker_HP_TestInstrument";

            internal const string Breaker_HP_Volts = "Breaker_HP_Volts";

            internal const string Breaker_IR_Banner = "Breaker_IR_Banner";

            internal const string Breaker_IR_Bushing = "Breaker_IR_Bushing";

            internal const string Breaker_IR_Closed = "Breaker_IR_Closed";

            internal const string Breaker_IR_Connections = "Breaker_IR_Connections";

            internal const string Breaker_IR_Megohms = "Breaker_IR_Megohms";

            internal const string Breaker_IR_Mfg = "Breaker_IR_Mfg";

            internal const string Breaker_IR_Open = "Breaker_IR_Open";

            internal const string Breaker_IR_Phase = "Breaker_IR_Phase";

            internal const string Breaker_IR_PI = "Breaker_IR_PI";

            internal const string Breaker_IR_SerialNumber = "Breaker_IR_SerialNumber";

            internal const string Breaker_IR_T1 = "Breaker_IR_T1";

            internal const string Breaker_IR_T2 = "Breaker_IR_T2";

            internal const string Breaker_IR_TestInstrument = "Breaker_IR_TestInstrument";

            internal const string Breaker_IR_Volts = "Breaker_IR_Volts";

            internal const string Breaker_Layout_Banner = "Breaker_Layout_Banner";

            internal const string Breaker_Layout_Incomplete = "Breaker_Layout_Incomplete";

            internal const string Breaker_Layout_Phase = "Breaker_Layout_Phase";

            internal const string Breaker_Layout_Position = "Breaker_Layout_Position";

            internal const string Breaker_Nameplate_ControlVolts = "Breaker_Nameplate_ControlVolts";

            internal const string Breaker_Nameplate_Counters = "Breaker_Nameplate_Counters";

            internal const string Breaker_Nameplate_DetailsHeader = "Breaker_Nameplate_DetailsHeader";

            internal const string Breaker_Nameplate_InterruptingMedium = "Breaker_Nameplate_InterruptingMedium";

            internal const string Breaker_Nameplate_MechDesign = "Breaker_Nameplate_MechDesign";

            internal const string Breaker_Nameplate_NumberOfTanks = "Breaker_Nameplate_NumberOfTanks";

            internal const string Breaker_Nameplate_TotalWeight = "Breaker_Nameplate_TotalWeight";

            internal const string Breaker_Overall_Insulators = "Breaker_Overall_Insulators";

            internal const string Breaker_Overall_noKv = "Breaker_Overall_noKv";

            internal const string Breaker_Overall_Phase = "Breaker_Overall_Phase";

            internal const string Breaker_Overall_Pole = "Breaker_Overall_Pole";

            internal const string Breaker_Overall_TLI = "Breaker_Overall_TLI";

            internal const string BtnExit = "BtnExit";

            internal const string BtnExitSFRA_TT = "BtnExitSFRA_TT";

            internal const string CableMonitor_CableMonitorHeader = "CableMonitor_CableMonitorHeader";

            internal const string CableMonitor_CableStatusGrp = "CableMonitor_CableStatusGrp";

            internal const string CableMonitor_InsertCableMsg = "CableMonitor_InsertCableMsg";

            internal const string CalVerifyDiag_AttachBlackPlugToBlack1pt4MConnector = "CalVerifyDiag_AttachBlackPlugToBlack1pt4MConnector";

            internal const string CalVerifyDiag_AttachBlackPlugToBlack60KConnector = "CalVerifyDiag_AttachBlackPlugToBlack60KConnector";

            internal const string CalVerifyDiag_BlueLeadTest = "CalVerifyDiag_BlueLeadTest";

            internal const string CalVerifyDiag_CalibrationVerification = "CalVerifyDiag_CalibrationVerification";

            internal const string CalVerifyDiag_CalibrationVerificationCannotBePerformed = "CalVerifyDiag_CalibrationVerificationCannotBePerformed";

            internal const string CalVerifyDiag_CalibrationVerificationReportTitle = "CalVerifyDiag_CalibrationVerificationReportTitle";

            internal const string CalVerifyDiag_CalibrationVerificationSetupXofY = "CalVerifyDiag_CalibrationVerificationSetupXofY";

            internal const string CalVerifyDiag_CALVERdotLOG = "CalVerifyDiag_CALVERdotLOG";

            internal const string CalVerifyDiag_ClickOKToBeginTest = "CalVerifyDiag_ClickOKToBeginTest";

            internal const string CalVerifyDiag_ClipBlackAdapterToHVLead = "CalVerifyDiag_ClipBlackAdapterToHVLead";

            internal const string CalVerifyDiag_ClipBlueLVLeadTo1KResistor = "CalVerifyDiag_ClipBlueLVLeadTo1KResistor";

            internal const string CalVerifyDiag_ClipBlueLVLeadTo5KResistor = "CalVerifyDiag_ClipBlueLVLeadTo5KResistor";

            internal const string CalVerifyDiag_ClipRedLVLeadTo1pt4MResistor = "CalVerifyDiag_ClipRedLVLeadTo1pt4MResistor";

            internal const string CalVerifyDiag_ClipRedLVLeadTo60KResistor = "CalVerifyDiag_ClipRedLVLeadTo60KResistor";

            internal const string CalVerifyDiag_CURRCALVdotLOG = "CalVerifyDiag_CURRCALVdotLOG";

            internal const string CalVerifyDiag_CurrentRangeInMilliAmps = "CalVerifyDiag_CurrentRangeInMilliAmps";

            internal const string CalVerifyDiag_DiagnosticResults = "CalVerifyDiag_DiagnosticResults";

            internal const string CalVerifyDiag_DoYouWantToContinue = "CalVerifyDiag_DoYouWantToContinue";

            internal const string CalVerifyDiag_EndOfTest = "CalVerifyDiag_EndOfTest";

            internal const string CalVerifyDiag_FinalErrorCode = "CalVerifyDiag_FinalErrorCode";

            internal const string CalVerifyDiag_FirmwareVersion = "CalVerifyDiag_FirmwareVersion";

            internal const string CalVerifyDiag_FivePercent = "CalVerifyDiag_FivePercent";

            internal const string CalVerifyDiag_GSTLossTestVolts = "CalVerifyDiag_GSTLossTestVolts";

            internal const string CalVerifyDiag_GSTLossTestWatts = "CalVerifyDiag_GSTLossTestWatts";

            internal const string CalVerifyDiag_GSTWatts = "CalVerifyDiag_GSTWatts";

            internal const string CalVerifyDiag_GuardShieldConnection = "CalVerifyDiag_GuardShieldConnection";

            internal const string CalVerifyDiag_GuardShieldCurrent = "CalVerifyDiag_GuardShieldCurrent";

            internal const string CalVerifyDiag_HoldDownBothSafetySwitches = "CalVerifyDiag_HoldDownBothSafetySwitches";

            internal const string CalVerifyDiag_Limit = "CalVerifyDiag_Limit";

            internal const string CalVerifyDiag_Limits = "CalVerifyDiag_Limits";

            internal const string CalVerifyDiag_M4150CalibrationVerification = "CalVerifyDiag_M4150CalibrationVerification";

            internal const string CalVerifyDiag_M4150SerialNumber = "CalVerifyDiag_M4150SerialNumber";

            internal const string CalVerifyDiag_M4151CalibrationVerification = "CalVerifyDiag_M4151CalibrationVerification";

            internal const string CalVerifyDiag_M4151SerialNumber = "CalVerifyDiag_M4151SerialNumber";

            internal const string CalVerifyDiag_MakeSureBlueLVLeadClippedToBlue1KResistor = "CalVerifyDiag_MakeSureBlueLVLeadClippedToBlue1KResistor";

            internal const string CalVerifyDiag_MakeSureBlueLVLeadClippedToBlue5KResistor = "CalVerifyDiag_MakeSureBlueLVLeadClippedToBlue5KResistor";

            internal const string CalVerifyDiag_MeasuredCurrent = "CalVerifyDiag_MeasuredCurrent";

            internal const string CalVerifyDiag_MeasuredValue = "CalVerifyDiag_MeasuredValue";

            internal const string CalVerifyDiag_MinusOneToTenMilliWatts = "CalVerifyDiag_MinusOneToTenMilliWatts";

            internal const string CalVerifyDiag_MoveBlackPlugTo60KConnector = "CalVerifyDiag_MoveBlackPlugTo60KConnector";

            internal const string CalVerifyDiag_MoveBlackPlugToBlack1KConnector = "CalVerifyDiag_MoveBlackPlugToBlack1KConnector";

            internal const string CalVerifyDiag_MoveBlackPlugToBlack5KConnector = "CalVerifyDiag_MoveBlackPlugToBlack5KConnector";

            internal const string CalVerifyDiag_MoveLVLeadToRed60KResistor = "CalVerifyDiag_MoveLVLeadToRed60KResistor";

            internal const string CalVerifyDiag_NineTestsFiveSetups = "CalVerifyDiag_NineTestsFiveSetups";

            internal const string CalVerifyDiag_NotCompleted = "CalVerifyDiag_NotCompleted";

            internal const string CalVerifyDiag_PctError = "CalVerifyDiag_PctError";

            internal const string CalVerifyDiag_PctErrorResistance = "CalVerifyDiag_PctErrorResistance";

            internal const string CalVerifyDiag_PlugHighVoltageCableAndLVLeadsIntoM4100 = "CalVerifyDiag_PlugHighVoltageCableAndLVLeadsIntoM4100";

            internal const string CalVerifyDiag_PlusMinusPtZeroFourPct = "CalVerifyDiag_PlusMinusPtZeroFourPct";

            internal const string CalVerifyDiag_PlusMinusZeroPtFivePct = "CalVerifyDiag_PlusMinusZeroPtFivePct";

            internal const string CalVerifyDiag_PowerFactor = "CalVerifyDiag_PowerFactor";

            internal const string CalVerifyDiag_PrintCalibrationVerificationCertificate = "CalVerifyDiag_PrintCalibrationVerificationCertificate";

            internal const string CalVerifyDiag_Range = "CalVerifyDiag_Range";

            internal const string CalVerifyDiag_Rating = "CalVerifyDiag_Rating";

            internal const string CalVerifyDiag_ReleaseBothSafetySwitches = "CalVerifyDiag_ReleaseBothSafetySwitches";

            internal const string CalVerifyDiag_Resistance = "CalVerifyDiag_Resistance";

            internal const string CalVerifyDiag_ResistorInOhms = "CalVerifyDiag_ResistorInOhms";

            internal const string CalVerifyDiag_SelectOKToBegin = "CalVerifyDiag_SelectOKToBegin";

            internal const string CalVerifyDiag_SinTheta = "CalVerifyDiag_SinTheta";

            internal const string CalVerifyDiag_SixTestsFourSetups = "CalVerifyDiag_SixTestsFourSetups";

            internal const string CalVerifyDiag_SoftwareVersion = "CalVerifyDiag_SoftwareVersion";

            internal const string CalVerifyDiag_SpacekV = "CalVerifyDiag_SpacekV";

            internal const string CalVerifyDiag_SpacemicroA = "CalVerifyDiag_SpacemicroA";

            internal const string CalVerifyDiag_SpacemW = "CalVerifyDiag_SpacemW";

            internal const string CalVerifyDiag_SpaceW = "CalVerifyDiag_SpaceW";

            internal const string CalVerifyDiag_Test = "CalVerifyDiag_Test";

            internal const string CalVerifyDiag_TestAborted = "CalVerifyDiag_TestAborted";

            internal const string CalVerifyDiag_TestAbortedPossibleSetupProblem = "CalVerifyDiag_TestAbortedPossibleSetupProblem";

            internal const string CalVerifyDiag_TestDate = "CalVerifyDiag_TestDate";

            internal const string CalVerifyDiag_TestFailed = "CalVerifyDiag_TestFailed";

            internal const string CalVerifyDiag_TestMode = "CalVerifyDiag_TestMode";

            internal const string CalVerifyDiag_TestTime = "CalVerifyDiag_TestTime";

            internal const string CalVerifyDiag_TestVoltageInkV = "CalVerifyDiag_TestVoltageInkV";

            internal const string CalVerifyDiag_ThreePtTwoMicroAmps = "CalVerifyDiag_ThreePtTwoMicroAmps";

            internal const string CalVerifyDiag_UnableToDetermineIfLVLeadsInserted = "CalVerifyDiag_UnableToDetermineIfLVLeadsInserted";

            internal const string CalVerifyDiag_UnableToObtainCalibrationBoardData = "CalVerifyDiag_UnableToObtainCalibrationBoardData";

            internal const string CalVerifyDiag_UnableToObtainCalibrationCoefficients = "CalVerifyDiag_UnableToObtainCalibrationCoefficients";

            internal const string CalVerifyDiag_UnableToUpdateEEPROM = "CalVerifyDiag_UnableToUpdateEEPROM";

            internal const string CalVerifyDiag_UnclipBlackAdapterCableFromHVConductor = "CalVerifyDiag_UnclipBlackAdapterCableFromHVConductor";

            internal const string CalVerifyDiag_UnplugHVCableAndLVLeads = "CalVerifyDiag_UnplugHVCableAndLVLeads";

            internal const string CalVerifyDiag_UpdatingM4100SystemEEPROM = "CalVerifyDiag_UpdatingM4100SystemEEPROM";

            internal const string CalVerifyDiag_UserAbortedTest = "CalVerifyDiag_UserAbortedTest";

            internal const string CalVerifyDiag_VerificationFailedContactObsaro = "CalVerifyDiag_VerificationFailedContactObsaro";

            internal const string CalVerifyDiag_VerificationFailedRecalibrate = "CalVerifyDiag_VerificationFailedRecalibrate";

            internal const string CalVerifyDiag_VerificationPassed = "CalVerifyDiag_VerificationPassed";

            internal const string CalVerifyDiag_VerificationPassedButShouldRecalibrate = "CalVerifyDiag_VerificationPassedButShouldRecalibrate";

            internal const string CapBank_Analysis_CapacitorID = "CapBank_Analysis_CapacitorID";

            internal const string CapBank_Analysis_CapBankAnalysis = "CapBank_Analysis_CapBankAnalysis";

            internal const string CapBank_Analysis_PhasexCapLabel = "CapBank_Analysis_PhasexCapLabel";

            internal const string CapBank_Analysis_PhasexPowerFactorLabel = "CapBank_Analysis_PhasexPowerFactorLabel";

            internal const string CapBank_Analysis_SectionGroupUnit = "CapBank_Analysis_SectionGroupUnit";

            internal const string CapBank_CapArrangement = "CapBank_CapArrangement";

            internal const string CapBank_ChangeConfiguration = "CapBank_ChangeConfiguration";

            internal const string CapBank_Configuration = "CapBank_Configuration";

            internal const string CapBank_ConnectionType = "CapBank_ConnectionType";

            internal const string CapBank_DetailsHeader = "CapBank_DetailsHeader";

            internal const string CapBank_MVAR = "CapBank_MVAR";

            internal const string CapBank_NumGroups = "CapBank_NumGroups";

            internal const string CapBank_NumSections = "CapBank_NumSections";

            internal const string CapBank_NumUnits = "CapBank_NumUnits";

            internal const string CapBankCapacitorNameplate_AddRow = "CapBankCapacitorNameplate_AddRow";

            internal const string CapBankCapacitorNameplate_CapNeutral = "CapBankCapacitorNameplate_CapNeutral";

            internal const string CapBankCapacitorNameplate_CapuF = "CapBankCapacitorNameplate_CapuF";

            internal const string CapBankCapacitorNameplate_ConfirmDelete = "CapBankCapacitorNameplate_ConfirmDelete";

            internal const string CapBankCapacitorNameplate_DeleteRow = "CapBankCapacitorNameplate_DeleteRow";

            internal const string CapBankCapacitorNameplate_DuplicateDescription = "CapBankCapacitorNameplate_DuplicateDescription";

            internal const string CapBankCapacitorNameplate_EmptyCapValue = "CapBankCapacitorNameplate_EmptyCapValue";

            internal const string CapBankCapacitorNameplate_EmptyDescription = "CapBankCapacitorNameplate_EmptyDescription";

            internal const string CapBankCapacitorNameplate_FieldMustBeGreaterThanZero = "CapBankCapacitorNameplate_FieldMustBeGreaterThanZero";

            internal const string CapBankCapacitorNameplate_kVAR = "CapBankCapacitorNameplate_kVAR";

            internal const string CapBankCapacitorNameplate_Mfg = "CapBankCapacitorNameplate_Mfg";

            internal const string CapBankCapacitorNameplate_NameplateIncomplete = "CapBankCapacitorNameplate_NameplateIncomplete";

            internal const string CapBankCapacitorNameplate_NoDelete = "CapBankCapacitorNameplate_NoDelete";

            internal const string CapBankCapacitorNameplate_PF = "CapBankCapacitorNameplate_PF";

            internal const string CapBankCapacitorNameplate_PhaseCap = "CapBankCapacitorNameplate_PhaseCap";

            internal const string CapBankCapacitorNameplate_Phases = "CapBankCapacitorNameplate_Phases";

            internal const string CapBankCapacitorNameplate_PleaseCorrectOrDelete = "CapBankCapacitorNameplate_PleaseCorrectOrDelete";

            internal const string CapBankCapacitorNameplate_Voltage = "CapBankCapacitorNameplate_Voltage";

            internal const string CapBankCapacitorNameplate_ZeroCapValue = "CapBankCapacitorNameplate_ZeroCapValue";

            internal const string CapBankAttenuationChange_Cancel = "CapBankAttenuationChange_Cancel";

            internal const string CapBankAttenuationChange_DeleteResults = "CapBankAttenuationChange_DeleteResults";

            internal const string CapBankAttenuationChange_KeepResults = "CapBankAttenuationChange_KeepResults";

            internal const string CapBankAttenuationChange_Message = "CapBankAttenuationChange_Message";

            internal const string CapBankAttenuationChange_Title = "CapBankAttenuationChange_Title";

            internal const string CapBankOverall_AddNew = "CapBankOverall_AddNew";

            internal const string CapBankOverall_All = "CapBankOverall_All";

            internal const string CapBankOverall_CapacitorIdentification = "CapBankOverall_CapacitorIdentification";

            internal const string CapBankOverall_CapBankConfiguration = "CapBankOverall_CapBankConfiguration";

            internal const string CapBankOverall_ChangeAllCapacitorsTitle = "CapBankOverall_ChangeAllCapacitorsTitle";

            internal const string CapBankOverall_ChangeNeutralCaps = "CapBankOverall_ChangeNeutralCaps";

            internal const string CapBankOverall_ChangeNeutralCapsCorrectionFactors = "CapBankOverall_ChangeNeutralCapsCorrectionFactors";

            internal const string CapBankOverall_ChangeNeutralCapsMaxTestkV = "CapBankOverall_ChangeNeutralCapsMaxTestkV";

            internal const string CapBankOverall_ChangePhaseCaps = "CapBankOverall_ChangePhaseCaps";

            internal const string CapBankOverall_ChangePhaseCapsCorrectionFactors = "CapBankOverall_ChangePhaseCapsCorrectionFactors";

            internal const string CapBankOverall_ChangePhaseCapsMaxTestkV = "CapBankOverall_ChangePhaseCapsMaxTestkV";

            internal const string CapBankOverall_Group = "CapBankOverall_Group";

            internal const string CapBankOverall_GroupsColon = "CapBankOverall_GroupsColon";

            internal const string CapBankOverall_GroupTests = "CapBankOverall_GroupTests";

            internal const string CapBankOverall_N = "CapBankOverall_N";

            internal const string CapBankOverall_NameplateCapacitor = "CapBankOverall_NameplateCapacitor";

            internal const string CapBankOverall_NeutralTests = "CapBankOverall_NeutralTests";

            internal const string CapBankOverall_PctDeltaCapacitance = "CapBankOverall_PctDeltaCapacitance";

            internal const string CapBankOverall_Phase = "CapBankOverall_Phase";

            internal const string CapBankOverall_PhasesColon = "CapBankOverall_PhasesColon";

            internal const string CapBankOverall_RunTestValidationError = "CapBankOverall_RunTestValidationError";

            internal const string CapBankOverall_RunTestValidationError1Row = "CapBankOverall_RunTestValidationError1Row";

            internal const string CapBankOverall_RunTestValidationErrorNRows = "CapBankOverall_RunTestValidationErrorNRows";

            internal const string CapBankOverall_Section = "CapBankOverall_Section";

            internal const string CapBankOverall_SectionsColon = "CapBankOverall_SectionsColon";

            internal const string CapBankOverall_SelectCurrentAttenuationError = "CapBankOverall_SelectCurrentAttenuationError";

            internal const string CapBankOverall_Unit = "CapBankOverall_Unit";

            internal const string CapBankOverall_UnitsColon = "CapBankOverall_UnitsColon";

            internal const string CapBankOverallAnalysis_BalancingCurrents_DeltaI = "CapBankOverallAnalysis_BalancingCurrents_DeltaI";

            internal const string CapBankOverallAnalysis_BalancingCurrents_PctDeltaI = "CapBankOverallAnalysis_BalancingCurrents_PctDeltaI";

            internal const string CapBankOverallAnalysis_BalancingCurrentsBanner = "CapBankOverallAnalysis_BalancingCurrentsBanner";

            internal const string CapBankOverallPhaseBCTabs = "CapBankOverallPhaseBCTabs";

            internal const string CC_CapNameplate_Amps = "CC_CapNameplate_Amps";

            internal const string CC_CapNameplate_Cap = "CC_CapNameplate_Cap";

            internal const string CC_CapNameplate_CapHeader = "CC_CapNameplate_CapHeader";

            internal const string CC_CapNameplate_CapPF = "CC_CapNameplate_CapPF";

            internal const string CC_CapNameplate_Instructions = "CC_CapNameplate_Instructions";

            internal const string CC_CapNameplate_MUHeader = "CC_CapNameplate_MUHeader";

            internal const string CC_CapNameplate_PF = "CC_CapNameplate_PF";

            internal const string CC_CapNameplate_Primary = "CC_CapNameplate_Primary";

            internal const string CC_CapNameplate_R1 = "CC_CapNameplate_R1";

            internal const string CC_CapNameplate_R2 = "CC_CapNameplate_R2";

            internal const string CC_CapNameplate_R3 = "CC_CapNameplate_R3";

            internal const string CC_CapNameplate_R4 = "CC_CapNameplate_R4";

            internal const string CC_CapNameplate_R5 = "CC_CapNameplate_R5";

            internal const string CC_CapNameplate_R6 = "CC_CapNameplate_R6";

            internal const string CC_CapNameplate_R7 = "CC_CapNameplate_R7";

            internal const string CC_CapNameplate_R8 = "CC_CapNameplate_R8";

            internal const string CC_CapNameplate_Secondary = "CC_CapNameplate_Secondary";

            internal const string CC_CapNameplate_Type = "CC_CapNameplate_Type";

            internal const string CC_CapNameplate_Volts = "CC_CapNameplate_Volts";

            internal const string CCNameplate_ChangeConfiguration = "CCNameplate_ChangeConfiguration";

            internal const string CCOverall_AltHeader = "CCOverall_AltHeader";

            internal const string CCOverall_Instructions = "CCOverall_Instructions";

            internal const string CCOverall_PorcUnits = "CCOverall_PorcUnits";

            internal const string CCOverall_SupHeader = "CCOverall_SupHeader";

            internal const string CheckFolder_Error = "CheckFolder_Error";

            internal const string CheckFolder_NoSave = "CheckFolder_NoSave";

            internal const string CheckFolder_NotThere = "CheckFolder_NotThere";

            internal const string Common_EnergizeHeader = "Common_EnergizeHeader";

            internal const string Common_HV1Header = "Common_HV1Header";

            internal const string Common_HV2Header = "Common_HV2Header";

            internal const string Common_LV1Header = "Common_LV1Header";

            internal const string Common_LV2Header = "Common_LV2Header";

            internal const string Common_LV3Header = "Common_LV3Header";

            internal const string Common_LVNHeader = "Common_LVNHeader";

            internal const string Common_M1Header = "Common_M1Header";

            internal const string Common_M2Header = "Common_M2Header";

            internal const string Common_M3Header = "Common_M3Header";

            internal const string Common_MeasureHeader = "Common_MeasureHeader";

            internal const string Common_MGHeader = "Common_MGHeader";

            internal const string Common_NA = "Common_NA";

            internal const string Common_NameplateConfigurationNotSet = "Common_NameplateConfigurationNotSet";

            internal const string Common_Phase = "Common_Phase";

            internal const string Common_ResultsHeader = "Common_ResultsHeader";

            internal const string Common_SetupHeader = "Common_SetupHeader";

            internal const string Common_TestkV = "Common_TestkV";

            internal const string Common_TestV = "Common_TestV";

            internal const string CompListDiag_CardName = "CompListDiag_CardName";

            internal const string CompListDiag_ComponentsList = "CompListDiag_ComponentsList";

            internal const string CompListDiag_Date = "CompListDiag_Date";

            internal const string CompListDiag_PartNumber = "CompListDiag_PartNumber";

            internal const string CompListDiag_Revision = "CompListDiag_Revision";

            internal const string CompListDiag_SerialNumber = "CompListDiag_SerialNumber";

            internal const string CompListDiag_Slot = "CompListDiag_Slot";

            internal const string CompListDiag_Technician = "CompListDiag_Technician";

            internal const string COMSG_CALL_OBSARO = "COMSG_CALL_OBSARO";

            internal const string COMSG_CHECK_AC_REDUCE_V_OR_I = "COMSG_CHECK_AC_REDUCE_V_OR_I";

            internal const string COMSG_CHECK_CABLES = "COMSG_CHECK_CABLES";

            internal const string COMSG_CHECK_EMERGENCY_SWITCH = "COMSG_CHECK_EMERGENCY_SWITCH";

            internal const string COMSG_CHECK_ENVIRONMENT_SENSOR_CONNECTION = "COMSG_CHECK_ENVIRONMENT_SENSOR_CONNECTION";

            internal const string COMSG_CHECK_GROUND = "COMSG_CHECK_GROUND";

            internal const string COMSG_CHECK_HV_CABLES = "COMSG_CHECK_HV_CABLES";

            internal const string COMSG_CHECK_LID = "COMSG_CHECK_LID";

            internal const string COMSG_CHECK_LTC = "COMSG_CHECK_LTC";

            internal const string COMSG_CHECK_LV_CABLES = "COMSG_CHECK_LV_CABLES";

            internal const string COMSG_CHECK_SAFETY1 = "COMSG_CHECK_SAFETY1";

            internal const string COMSG_CHECK_SAFETY2 = "COMSG_CHECK_SAFETY2";

            internal const string COMSG_CHECK_SOURCE_CABLES = "COMSG_CHECK_SOURCE_CABLES";

            internal const string COMSG_CHECK_STROBE = "COMSG_CHECK_STROBE";

            internal const string COMSG_CHECK_TEST_PARAMETERS = "COMSG_CHECK_TEST_PARAMETERS";

            internal const string COMSG_CPLD_SAFEMODE_LOW_RANGE = "COMSG_CPLD_SAFEMODE_LOW_RANGE";

            internal const string COMSG_DC_TEST_FAIL = "COMSG_DC_TEST_FAIL";

            internal const string COMSG_FAULT_IN_SAMPLES = "COMSG_FAULT_IN_SAMPLES";

            internal const string COMSG_INTERNAL_ERROR = "COMSG_INTERNAL_ERROR";

            internal const string COMSG_LSYNC_FAILED = "COMSG_LSYNC_FAILED";

            internal const string COMSG_NAK_ERROR_FMT = "COMSG_NAK_ERROR_FMT";

            internal const string COMSG_PERSISTS_CALL_OBSARO = "COMSG_PERSISTS_CALL_OBSARO";

            internal const string COMSG_POWER_CYCLE_RETRY = "COMSG_POWER_CYCLE_RETRY";

            internal const string COMSG_POWER_CYCLE_RETRY_AFTER_COOLDOWN = "COMSG_POWER_CYCLE_RETRY_AFTER_COOLDOWN";

            internal const string COMSG_POWER_SUPPLY = "COMSG_POWER_SUPPLY";

            internal const string COMSG_PRESS_SAFETY1 = "COMSG_PRESS_SAFETY1";

            internal const string COMSG_PRESS_SAFETY2 = "COMSG_PRESS_SAFETY2";

            internal const string COMSG_PROBLEM_DETECTED = "COMSG_PROBLEM_DETECTED";

            internal const string COMSG_RELAY_PROBLEM = "COMSG_RELAY_PROBLEM";

            internal const string COMSG_REPEAT_CALL_OBSARO = "COMSG_REPEAT_CALL_OBSARO";

            internal const string COMSG_RESTART = "COMSG_RESTART";

            internal const string COMSG_RETRY_RESTART = "COMSG_RETRY_RESTART";

            internal const string COMSG_TRY_HIGHER_CURRENT = "COMSG_TRY_HIGHER_CURRENT";

            internal const string COMSG_TRY_HIGHER_VOLTAGE = "COMSG_TRY_HIGHER_VOLTAGE";

            internal const string COMSG_TRY_LOWER_CURRENT = "COMSG_TRY_LOWER_CURRENT";

            internal const string COMSG_TRY_LOWER_VOLTAGE = "COMSG_TRY_LOWER_VOLTAGE";

            internal const string COMSG_TRY_LOWER_VOLTAGE_AC50 = "COMSG_TRY_LOWER_VOLTAGE_AC50";

            internal const string COMSG_TRY_STEPS = "COMSG_TRY_STEPS";

            internal const string COMSG_UNABLE_TO_STABILIZE_MEASUREMENTS = "COMSG_UNABLE_TO_STABILIZE_MEASUREMENTS";

            internal const string ConfirmTest_Message = "ConfirmTest_Message";

            internal const string ConfirmTest_WarningCaption = "ConfirmTest_WarningCaption";

            internal const string CorrectionSetupDlg_Banner = "CorrectionSetupDlg_Banner";

            internal const string CorrectionSetupDlg_CopyCorrection = "CorrectionSetupDlg_CopyCorrection";

            internal const string CorrectionSetupDlg_Instructions1 = "CorrectionSetupDlg_Instructions1";

            internal const string CorrectionSetupDlg_Instructions2 = "CorrectionSetupDlg_Instructions2";

            internal const string CorrectionSetupDlg_Instructions3 = "CorrectionSetupDlg_Instructions3";

            internal const string CorrectionSetupDlg_RunTest = "CorrectionSetupDlg_RunTest";

            internal const string CorrectionSetupDlg_SelectCorrection = "CorrectionSetupDlg_SelectCorrection";

            internal const string CorrectionSetupDlg_TestNumber = "CorrectionSetupDlg_TestNumber";

            internal const string Diagnostic_AnotherDiagnosticInProgress = "Diagnostic_AnotherDiagnosticInProgress";

            internal const string Diagnostic_ClickOnRunTest = "Diagnostic_ClickOnRunTest";

            internal const string Diagnostic_DepressTheSafetySwitches = "Diagnostic_DepressTheSafetySwitches";

            internal const string Diagnostic_DepressTheSafetySwitchesThenPressOK = "Diagnostic_DepressTheSafetySwitchesThenPressOK";

            internal const string Diagnostic_DiagnosticCompleted = "Diagnostic_DiagnosticCompleted";

            internal const string Diagnostic_DiagnosticFailed = "Diagnostic_DiagnosticFailed";

            internal const string Diagnostic_DiagnosticInProgress = "Diagnostic_DiagnosticInProgress";

            internal const string Diagnostic_InsertGroundCableTryAgain = "Diagnostic_InsertGroundCableTryAgain";

            internal const string Diagnostic_InstrumentIdentification = "Diagnostic_InstrumentIdentification";

            internal const string Diagnostic_M4100AmplifierVersion = "Diagnostic_M4100AmplifierVersion";

            internal const string Diagnostic_M4100FirmwareVersion = "Diagnostic_M4100FirmwareVersion";

            internal const string Diagnostic_M4100SerialNumber = "Diagnostic_M4100SerialNumber";

            internal const string Diagnostic_M7DidNotProvideListOfDiagnostics = "Diagnostic_M7DidNotProvideListOfDiagnostics";

            internal const string Diagnostic_NoSafetySwitchesOrTestLeadsRequired = "Diagnostic_NoSafetySwitchesOrTestLeadsRequired";

            internal const string Diagnostic_PassFail = "Diagnostic_PassFail";

            internal const string Diagnostic_RemoveTestLeads_x_BeforeStartingDiagnostics = "Diagnostic_RemoveTestLeads_x_BeforeStartingDiagnostics";

            internal const string Diagnostic_SafetySwitchesAndOrTestLeadsRequired = "Diagnostic_SafetySwitchesAndOrTestLeadsRequired";

            internal const string Diagnostic_SafetySwitchesMayBeReleased = "Diagnostic_SafetySwitchesMayBeReleased";

            internal const string Diagnostic_TestName = "Diagnostic_TestName";

            internal const string Diagnostic_TheFirstDiagnosticRequiresSafetySwitches = "Diagnostic_TheFirstDiagnosticRequiresSafetySwitches";

            internal const string Diagnostic_TheFirstNDiagnosticsRequireSafetySwitches = "Diagnostic_TheFirstNDiagnosticsRequireSafetySwitches";

            internal const string Diagnostic_TimeEstimate = "Diagnostic_TimeEstimate";

            internal const string Diagnostic_TransformerSerialNum = "Diagnostic_TransformerSerialNum";

            internal const string Diagnostic_UnableToDetermineIfTestLeadsWereInserted = "Diagnostic_UnableToDetermineIfTestLeadsWereInserted";

            internal const string Diagnostic_UnableToInitializeTestCableLEDs = "Diagnostic_UnableToInitializeTestCableLEDs";

            internal const string Dispatcher_BackupFailed = "Dispatcher_BackupFailed";

            internal const string Dispatcher_SaveFailedTryAnotherFolder = "Dispatcher_SaveFailedTryAnotherFolder";

            internal const string DtaWeb_UploadExcludedApparatus = "DtaWeb_UploadExcludedApparatus";

            internal const string DtaWeb_UploadFailedApparatus = "DtaWeb_UploadFailedApparatus";

            internal const string DtaWeb_UploadTestsStatus = "DtaWeb_UploadTestsStatus";

            internal const string DtaWeb_UploadUnchangedApparatus = "DtaWeb_UploadUnchangedApparatus";

            internal const string DtaWeb_UploadUpdatedApparatus = "DtaWeb_UploadUpdatedApparatus";

            internal const string EBoardStatus_NA = "EBoardStatus_NA";

            internal const string EDfrParameterModel_Capacitance = "EDfrParameterModel_Capacitance";

            internal const string EM4kMsg_LowVoltageLeadsConnected = "EM4kMsg_LowVoltageLeadsConnected";

            internal const string EM4kMsg_PFtestDone = "EM4kMsg_PFtestDone";

            internal const string EM4kMsg_TestStarting = "EM4kMsg_TestStarting";

            internal const string EMeatballChoice_DtaWeb = "EMeatballChoice_DtaWeb";

            internal const string EMeatballChoice_RecentFiles = "EMeatballChoice_RecentFiles";

            internal const string EMeatballChoice_SFRA = "EMeatballChoice_SFRA";

            internal const string EnableAutorunFRANK = "EnableAutorunFRANK";

            internal const string EOhmUnits_MicroOhms = "EOhmUnits_MicroOhms";

            internal const string Error = "Error";

            internal const string ETapDescription_DETC = "ETapDescription_DETC";

            internal const string ETapDescription_NL = "ETapDescription_NL";

            internal const string ETapDescription_OnLine = "ETapDescription_OnLine";

            internal const string ETapDescription_OnLoad = "ETapDescription_OnLoad";

            internal const string EWindingLine_LineToLine = "EWindingLine_LineToLine";

            internal const string EWindingLine_LineToNeutral = "EWindingLine_LineToNeutral";

            internal const string ExtRef_2DigitsHenry = "ExtRef_2DigitsHenry";

            internal const string ExtRef_2DigitsMicroHenry = "ExtRef_2DigitsMicroHenry";

            internal const string ExtRef_2DigitsPicoF = "ExtRef_2DigitsPicoF";

            internal const string ExtRef_4DigitsMicroF = "ExtRef_4DigitsMicroF";

            internal const string ExtRef_5DigitsMegaHenry = "ExtRef_5DigitsMegaHenry";

            internal const string ExtRef_5DigitsMicroF = "ExtRef_5DigitsMicroF";

            internal const string ExtRef_CapInd = "ExtRef_CapInd";

            internal const string ExtRef_ChangingCurrentAttenuationWillClearResults = "ExtRef_ChangingCurrentAttenuationWillClearResults";

            internal const string ExtRef_ChangingExtRefCapacitanceWillClearResults = "ExtRef_ChangingExtRefCapacitanceWillClearResults";

            internal const string ExtRef_ChangingExtRefPowerFactorWillClearResults = "ExtRef_ChangingExtRefPowerFactorWillClearResults";

            internal const string ExtRef_ChangingExtRefResistanceWillClearResults = "ExtRef_ChangingExtRefResistanceWillClearResults";

            internal const string ExtRef_ChangingExtRefTypeWillClearResults = "ExtRef_ChangingExtRefTypeWillClearResults";

            internal const string ExtRef_ChangingMaxTestkVWillClearResults = "ExtRef_ChangingMaxTestkVWillClearResults";

            internal const string ExtRef_ChangingTestModesWillClearResults = "ExtRef_ChangingTestModesWillClearResults";

            internal const string ExtRef_CorrDDF = "ExtRef_CorrDDF";

            internal const string ExtRef_CorrMWVAR = "ExtRef_CorrMWVAR";

            internal const string ExtRef_CorrPercentDDF = "ExtRef_CorrPercentDDF";

            internal const string ExtRef_CorrPercentPF = "ExtRef_CorrPercentPF";

            internal const string ExtRef_CorrPF = "ExtRef_CorrPF";

            internal const string ExtRef_CurrentAttenuation = "ExtRef_CurrentAttenuation";

            internal const string ExtRef_ExternalReferenceTest = "ExtRef_ExternalReferenceTest";

            internal const string ExtRef_LossFactor = "ExtRef_LossFactor";

            internal const string ExtRef_LossFactorUnits = "ExtRef_LossFactorUnits";

            internal const string ExtRef_MaxTestkV = "ExtRef_MaxTestkV";

            internal const string ExtRef_MeasDDF = "ExtRef_MeasDDF";

            internal const string ExtRef_MeasMWVAR = "ExtRef_MeasMWVAR";

            internal const string ExtRef_MeasPercentDDF = "ExtRef_MeasPercentDDF";

            internal const string ExtRef_MeasPercentPF = "ExtRef_MeasPercentPF";

            internal const string ExtRef_MeasPF = "ExtRef_MeasPF";

            internal const string ExtRef_MilliAmps = "ExtRef_MilliAmps";

            internal const string ExtRef_Ohms = "ExtRef_Ohms";

            internal const string ExtRef_PercentPF = "ExtRef_PercentPF";

            internal const string ExtRef_PercentPFCorr = "ExtRef_PercentPFCorr";

            internal const string ExtRef_PercentPFMeas = "ExtRef_PercentPFMeas";

            internal const string ExtRef_pF = "ExtRef_pF";

            internal const string ExtRef_ReferenceType = "ExtRef_ReferenceType";

            internal const string ExtRef_RemoveHighVoltageConnection = "ExtRef_RemoveHighVoltageConnection";

            internal const string ExtRef_ResCap = "ExtRef_ResCap";

            internal const string ExtRef_Results = "ExtRef_Results";

            internal const string ExtRef_ReversePowerSource = "ExtRef_ReversePowerSource";

            internal const string ExtRef_RowNumber = "ExtRef_RowNumber";

            internal const string ExtRef_TestCannotRunBecauseOfMissingValues = "ExtRef_TestCannotRunBecauseOfMissingValues";

            internal const string ExtRef_TestID = "ExtRef_TestID";

            internal const string ExtRef_TestMode = "ExtRef_TestMode";

            internal const string ExtRef_TestType = "ExtRef_TestType";

            internal const string ExtRef_Watts = "ExtRef_Watts";

            internal const string F2Dialog_Cancel = "F2Dialog_Cancel";

            internal const string F2Dialog_DifferentGroupsSelected = "F2Dialog_DifferentGroupsSelected";

            internal const string F2Dialog_EnterRange = "F2Dialog_EnterRange";

            internal const string F2Dialog_EnterSingleRow = "F2Dialog_EnterSingleRow";

            internal const string F2Dialog_GimmeData = "F2Dialog_GimmeData";

            internal const string F2Dialog_InValidSelection = "F2Dialog_InValidSelection";

            internal const string F2Dialog_NotANumber = "F2Dialog_NotANumber";

            internal const string F2Dialog_OutOfRange = "F2Dialog_OutOfRange";

            internal const string F2Dialog_Range = "F2Dialog_Range";

            internal const string F2Dialog_RangeExample = "F2Dialog_RangeExample";

            internal const string F2Dialog_Run = "F2Dialog_Run";

            internal const string F2Dialog_SelectedRangeCrossesGroups = "F2Dialog_SelectedRangeCrossesGroups";

            internal const string F2Dialog_Sequence = "F2Dialog_Sequence";

            internal const string F2Dialog_SequenceExample = "F2Dialog_SequenceExample";

            internal const string F2Dialog_SingleRow = "F2Dialog_SingleRow";

            internal const string F2Dialog_SingleRowExample = "F2Dialog_SingleRowExample";

            internal const string F2Dialog_Title = "F2Dialog_Title";

            internal const string F2Dialog_TooManyRows = "F2Dialog_TooManyRows";

            internal const string FileBrowser_Apparatus = "FileBrowser_Apparatus";

            internal const string FileBrowser_CCT = "FileBrowser_CCT";

            internal const string FileBrowser_DefaultFileName = "FileBrowser_DefaultFileName";

            internal const string FileBrowser_DTAVersion = "FileBrowser_DTAVersion";

            internal const string FileBrowser_Modified = "FileBrowser_Modified";

            internal const string FileBrowser_NewPlanTitle = "FileBrowser_NewPlanTitle";

            internal const string FileBrowser_SerialNumber = "FileBrowser_SerialNumber";

            internal const string FileBrowser_TestDate = "FileBrowser_TestDate";

            internal const string FileBrowser_Tests = "FileBrowser_Tests";

            internal const string FileBrowser_TestSessions = "FileBrowser_TestSessions";

            internal const string FileRecoveryDlg_DateTimeJoiner = "FileRecoveryDlg_DateTimeJoiner";

            internal const string FileRecoveryDlg_DontUseRecoveredFile = "FileRecoveryDlg_DontUseRecoveredFile";

            internal const string FileRecoveryDlg_MsgLine1 = "FileRecoveryDlg_MsgLine1";

            internal const string FileRecoveryDlg_MsgLine2 = "FileRecoveryDlg_MsgLine2";

            internal const string FileRecoveryDlg_MsgLine3 = "FileRecoveryDlg_MsgLine3";

            internal const string FileRecoveryDlg_MsgLine4 = "FileRecoveryDlg_MsgLine4";

            internal const string FileRecoveryDlg_Title = "FileRecoveryDlg_Title";

            internal const string FileRecoveryDlg_UseRecoveredFile = "FileRecoveryDlg_UseRecoveredFile";

            internal const string FileTabRepl_Browse_Wrap = "FileTabRepl_Browse_Wrap";

            internal const string FileTabReplBtn_New = "FileTabReplBtn_New";

            internal const string FileTabReplBtn_Open = "FileTabReplBtn_Open";

            internal const string FileType_Clipboard = "FileType_Clipboard";

            internal const string FileType_Competitor = "FileType_Competitor";

            internal const string FileType_Dta6 = "FileType_Dta6";

            internal const string FileType_DtaLegacy = "FileType_DtaLegacy";

            internal const string FileType_SFRA6 = "FileType_SFRA6";

            internal const string FileType_SFRALegacy = "FileType_SFRALegacy";

            internal const string FldRecalDiag_AmplifierVersion = "FldRecalDiag_AmplifierVersion";

            internal const string FldRecalDiag_CURRFCALdotLOG = "FldRecalDiag_CURRFCALdotLOG";

            internal const string FldRecalDiag_ExceedsErrorLimits = "FldRecalDiag_ExceedsErrorLimits";

            internal const string FldRecalDiag_FIELDCALdotLOG = "FldRecalDiag_FIELDCALdotLOG";

            internal const string FldRecalDiag_FieldRecalFailedContactObsaro = "FldRecalDiag_FieldRecalFailedContactObsaro";

            internal const string FldRecalDiag_FieldRecalibration = "FldRecalDiag_FieldRecalibration";

            internal const string FldRecalDiag_FieldRecalibrationCannotBePerformed = "FldRecalDiag_FieldRecalibrationCannotBePerformed";

            internal const string FldRecalDiag_FieldRecalibrationCompleted = "FldRecalDiag_FieldRecalibrationCompleted";

            internal const string FldRecalDiag_FieldRecalibrationNotCompleted = "FldRecalDiag_FieldRecalibrationNotCompleted";

            internal const string FldRecalDiag_LimitsAfterRecalibration = "FldRecalDiag_LimitsAfterRecalibration";

            internal const string FldRecalDiag_M4150FieldRecalibration = "FldRecalDiag_M4150FieldRecalibration";

            internal const string FldRecalDiag_M4151FieldRecalibration = "FldRecalDiag_M4151FieldRecalibration";

            internal const string FldRecalDiag_MeasurementIsUnstable = "FldRecalDiag_MeasurementIsUnstable";

            internal const string FldRecalDiag_OutsideCalibrationLimits = "FldRecalDiag_OutsideCalibrationLimits";

            internal const string FldRecalDiag_PctErrorAfterRecalibration = "FldRecalDiag_PctErrorAfterRecalibration";

            internal const string FldRecalDiag_PctErrorResistanceDifference = "FldRecalDiag_PctErrorResistanceDifference";

            internal const string FldRecalDiag_PrintRecalibrationReport = "FldRecalDiag_PrintRecalibrationReport";

            internal const string FldRecalDiag_RangeMeasurementUnstable = "FldRecalDiag_RangeMeasurementUnstable";

            internal const string FldRecalDiag_RecalibrationReportTitle = "FldRecalDiag_RecalibrationReportTitle";

            internal const string FldRecalDiag_RecalibrationSetupXofY = "FldRecalDiag_RecalibrationSetupXofY";

            internal const string FldRecalDiag_SevenTestsThreeSetups = "FldRecalDiag_SevenTestsThreeSetups";

            internal const string FldRecalDiag_SinThetaDifference = "FldRecalDiag_SinThetaDifference";

            internal const string FldRecalDiag_ThreeTestsOneSetup = "FldRecalDiag_ThreeTestsOneSetup";

            internal const string FldRecalDiag_UnableToAdjustCalibrationCoefficients = "FldRecalDiag_UnableToAdjustCalibrationCoefficients";

            internal const string GeneralMsg_CCTDesignation = "GeneralMsg_CCTDesignation";

            internal const string GeneralMsg_ConfirmNewPlanSaveMsg = "GeneralMsg_ConfirmNewPlanSaveMsg";

            internal const string GeneralMsg_DeleteSelectedTest = "GeneralMsg_DeleteSelectedTest";

            internal const string GeneralMsg_DeleteTestRow = "GeneralMsg_DeleteTestRow";

            internal const string GeneralMsg_DeleteTestRowsXtoY = "GeneralMsg_DeleteTestRowsXtoY";

            internal const string GeneralMsg_DeleteTitle = "GeneralMsg_DeleteTitle";

            internal const string GeneralMsg_DtaFilesFilter = "GeneralMsg_DtaFilesFilter";

            internal const string GeneralMsg_FileExistsReplace = "GeneralMsg_FileExistsReplace";

            internal const string GeneralMsg_NeedBothFieldsToSave = "GeneralMsg_NeedBothFieldsToSave";

            internal const string GeneralMsg_NeedFieldToSave = "GeneralMsg_NeedFieldToSave";

            internal const string GeneralMsg_NoTapsConfirmation = "GeneralMsg_NoTapsConfirmation";

            internal const string GeneralMsg_SaveTestPlanTitle = "GeneralMsg_SaveTestPlanTitle";

            internal const string GeneralMsg_SerialNumber = "GeneralMsg_SerialNumber";

            internal const string GeneralMsg_SFRAFilesFilter = "GeneralMsg_SFRAFilesFilter";

            internal const string GeneralMsg_SpecialId = "GeneralMsg_SpecialId";

            internal const string GetTapChangerPosition_GroupByPhases = "GetTapChangerPosition_GroupByPhases";

            internal const string HintButton_Run = "HintButton_Run";

            internal const string HiPotVac_Banner = "HiPotVac_Banner";

            internal const string HiPotVac_For = "HiPotVac_For";

            internal const string HiPotVac_KV = "HiPotVac_KV";

            internal const string HiPotVac_Mfg = "HiPotVac_Mfg";

            internal const string HiPotVac_Minutes = "HiPotVac_Minutes";

            internal const string HiPotVac_Phase = "HiPotVac_Phase";

            internal const string HiPotVac_SerialNumber = "HiPotVac_SerialNumber";

            internal const string HiPotVac_TestDone = "HiPotVac_TestDone";

            internal const string HiPotVac_uAmps = "HiPotVac_uAmps";

            internal const string IEX_DeselectTheDuplicatePhasesOrChangeTestLeads = "IEX_DeselectTheDuplicatePhasesOrChangeTestLeads";

            internal const string IEX_PhaseX = "IEX_PhaseX";

            internal const string IEX_PhaseXandPhaseY = "IEX_PhaseXandPhaseY";

            internal const string IEX_PhaseXandPhaseYandPhaseZ = "IEX_PhaseXandPhaseYandPhaseZ";

            internal const string IEX_YouveSelectedTheSameTestLeads = "IEX_YouveSelectedTheSameTestLeads";

            internal const string InstM4000_Available = "InstM4000_Available";

            internal const string InstM4000_Channel = "InstM4000_Channel";

            internal const string InstM4000_DoBluetooth = "InstM4000_DoBluetooth";

            internal const string InstM4000_DoLan = "InstM4000_DoLan";

            internal const string InstM4000_DoSerial = "InstM4000_DoSerial";

            internal const string InstM4000_DoSpecificSerial = "InstM4000_DoSpecificSerial";

            internal const string InstM4000_DoUSB = "InstM4000_DoUSB";

            internal const string InstM4000_FactoryCalibrationDate = "InstM4000_FactoryCalibrationDate";

            internal const string InstM4000_FactoryRecalibrationDueDate = "InstM4000_FactoryRecalibrationDueDate";

            internal const string InstM4000_Fail = "InstM4000_Fail";

            internal const string InstM4000_FailPOST = "InstM4000_FailPOST";

            internal const string InstM4000_FieldCalibrationDate = "InstM4000_FieldCalibrationDate";

            internal const string InstM4000_Firmware = "InstM4000_Firmware";

            internal const string InstM4000_GBTitle = "InstM4000_GBTitle";

            internal const string InstM4000_Model = "InstM4000_Model";

            internal const string InstM4000_NoInstrumentsIdentified = "InstM4000_NoInstrumentsIdentified";

            internal const string InstM4000_NotAvailable = "InstM4000_NotAvailable";

            internal const string InstM4000_OK = "InstM4000_OK";

            internal const string InstM4000_PowerCycleRequired = "InstM4000_PowerCycleRequired";

            internal const string InstM4000_ResetWarn = "InstM4000_ResetWarn";

            internal const string InstM4000_Search = "InstM4000_Search";

            internal const string InstM4000_SearchingForInstruments = "InstM4000_SearchingForInstruments";

            internal const string InstM4000_SimulateNo = "InstM4000_SimulateNo";

            internal const string InstM4000_SimulateYes = "InstM4000_SimulateYes";

            internal const string InstM4000_SN = "InstM4000_SN";

            internal const string InstM4000_Status = "InstM4000_Status";

            internal const string InstM4000_Testing = "InstM4000_Testing";

            internal const string InstM4000_VerifyBtn = "InstM4000_VerifyBtn";

            internal const string InstrPrefs_Instrument = "InstrPrefs_Instrument";

            internal const string InstrPrefs_InstrumentFilter = "InstrPrefs_InstrumentFilter";

            internal const string InstrPrefs_LogarithmicScaling = "InstrPrefs_LogarithmicScaling";

            internal const string InstrPrefs_M5500Only = "InstrPrefs_M5500Only";

            internal const string InstrPrefs_NumberOfTestPoints = "InstrPrefs_NumberOfTestPoints";

            internal const string InstrPrefs_ReverseSweep = "InstrPrefs_ReverseSweep";

            internal const string InstrPrefs_TestPointsRangeDefault = "InstrPrefs_TestPointsRangeDefault";

            internal const string InstrPrefs_UseInstrumentDefaultFrequencies = "InstrPrefs_UseInstrumentDefaultFrequencies";

            internal const string InstrumentTab_Available = "InstrumentTab_Available";

            internal const string InstrumentTab_UpdateFirmware = "InstrumentTab_UpdateFirmware";

            internal const string InsulationResistance_Connections = "InsulationResistance_Connections";

            internal const string InsulationResistance_CorrFactor = "InsulationResistance_CorrFactor";

            internal const string InsulationResistance_Energize = "InsulationResistance_Energize";

            internal const string InsulationResistance_Ground = "InsulationResistance_Ground";

            internal const string InsulationResistance_Insulation = "InsulationResistance_Insulation";

            internal const string InsulationResistance_InsulationResistance = "InsulationResistance_InsulationResistance";

            internal const string InsulationResistance_Manufacturer = "InsulationResistance_Manufacturer";

            internal const string InsulationResistance_Meg = "InsulationResistance_Meg";

            internal const string InsulationResistance_Meg20C = "InsulationResistance_Meg20C";

            internal const string InsulationResistance_Model = "InsulationResistance_Model";

            internal const string InsulationResistance_Notes = "InsulationResistance_Notes";

            internal const string InsulationResistance_Rating = "InsulationResistance_Rating";

            internal const string InsulationResistance_Rotor = "InsulationResistance_Rotor";

            internal const string InsulationResistance_RowNum = "InsulationResistance_RowNum";

            internal const string InsulationResistance_SerialNumber = "InsulationResistance_SerialNumber";

            internal const string InsulationResistance_TestData = "InsulationResistance_TestData";

            internal const string InsulationResistance_Tester = "InsulationResistance_Tester";

            internal const string InsulationResistance_TestInstrument = "InsulationResistance_TestInstrument";

            internal const string InsulationResistance_TestkV = "InsulationResistance_TestkV";

            internal const string InsulationResistance_UST = "InsulationResistance_UST";

            internal const string InvalidModelSave = "InvalidModelSave";

            internal const string Kb_NoJavaFound = "Kb_NoJavaFound";

            internal const string Kb_PopupOpinionTitle = "Kb_PopupOpinionTitle";

            internal const string KbReadouts_SubTitle = "KbReadouts_SubTitle";

            internal const string KbReadouts_Title = "KbReadouts_Title";

            internal const string License_PrereleaseBuild_Expired = "License_PrereleaseBuild_Expired";

            internal const string License_PrereleaseBuild_Title = "License_PrereleaseBuild_Title";

            internal const string LiveTankLayoutDlg_CancelBtn = "LiveTankLayoutDlg_CancelBtn";

            internal const string LiveTankLayoutDlg_Confirmation = "LiveTankLayoutDlg_Confirmation";

            internal const string LiveTankLayoutDlg_ConfirmationTitle = "LiveTankLayoutDlg_ConfirmationTitle";

            internal const string LiveTankLayoutDlg_LayoutNumber = "LiveTankLayoutDlg_LayoutNumber";

            internal const string LiveTankLayoutDlg_SelectLayout = "LiveTankLayoutDlg_SelectLayout";

            internal const string LiveTankLayoutDlg_Title = "LiveTankLayoutDlg_Title";

            internal const string LiveTankOverall_CapID = "LiveTankOverall_CapID";

            internal const string LiveTankOverall_Misc = "LiveTankOverall_Misc";

            internal const string LiveTankOverall_MiscHeader = "LiveTankOverall_MiscHeader";

            internal const string LoggingPanel_BtnCancel = "LoggingPanel_BtnCancel";

            internal const string LoggingPanel_BtnGetLogs = "LoggingPanel_BtnGetLogs";

            internal const string LoggingPanel_BtnPurgeLogs = "LoggingPanel_BtnPurgeLogs";

            internal const string LoggingPanel_BtnSendLogs = "LoggingPanel_BtnSendLogs";

            internal const string LoggingPanel_CollectingDTAFilesError = "LoggingPanel_CollectingDTAFilesError";

            internal const string LoggingPanel_CollectingFilesErrorCaption = "LoggingPanel_CollectingFilesErrorCaption";

            internal const string LoggingPanel_Company = "LoggingPanel_Company";

            internal const string LoggingPanel_CompanyNameRequired = "LoggingPanel_CompanyNameRequired";

            internal const string LoggingPanel_ExecuteFailed = "LoggingPanel_ExecuteFailed";

            internal const string LoggingPanel_GetLogFiles = "LoggingPanel_GetLogFiles";

            internal const string LoggingPanel_GridHeader_CreateTime = "LoggingPanel_GridHeader_CreateTime";

            internal const string LoggingPanel_GridHeader_Directory = "LoggingPanel_GridHeader_Directory";

            internal const string LoggingPanel_GridHeader_Filename = "LoggingPanel_GridHeader_Filename";

            internal const string LoggingPanel_GridHeader_Length = "LoggingPanel_GridHeader_Length";

            internal const string LoggingPanel_GridHeader_Sent = "LoggingPanel_GridHeader_Sent";

            internal const string LoggingPanel_InitiatingLogfileTransfer = "LoggingPanel_InitiatingLogfileTransfer";

            internal const string LoggingPanel_InitiatingLogfileTransferComplete = "LoggingPanel_InitiatingLogfileTransferComplete";

            internal const string LoggingPanel_InitiatingLogfileTransferFailed = "LoggingPanel_InitiatingLogfileTransferFailed";

            internal const string LoggingPanel_InitiatingLogfileTransferWithLength = "LoggingPanel_InitiatingLogfileTransferWithLength";

            internal const string LoggingPanel_InstrumentConnected = "LoggingPanel_InstrumentConnected";

            internal const string LoggingPanel_InstrumentEthernetRequired = "LoggingPanel_InstrumentEthernetRequired";

            internal const string LoggingPanel_InstrumentNotConnected = "LoggingPanel_InstrumentNotConnected";

            internal const string LoggingPanel_LogType_All = "LoggingPanel_LogType_All";

            internal const string LoggingPanel_LogType_Nak = "LoggingPanel_LogType_Nak";

            internal const string LoggingPanel_LogType_None = "LoggingPanel_LogType_None";

            internal const string LoggingPanel_LogType_Recent = "LoggingPanel_LogType_Recent";

            internal const string LoggingPanel_M7100DownloadFailed = "LoggingPanel_M7100DownloadFailed";

            internal const string LoggingPanel_M7100FailedToConnect = "LoggingPanel_M7100FailedToConnect";

            internal const string LoggingPanel_ObsaroTransfer = "LoggingPanel_ObsaroTransfer";

            internal const string LoggingPanel_PurgingFailed = "LoggingPanel_PurgingFailed";

            internal const string LoggingPanel_RemoveFilesMsg = "LoggingPanel_RemoveFilesMsg";

            internal const string LoggingPanel_RemoveFilesPurgingCaption = "LoggingPanel_RemoveFilesPurgingCaption";

            internal const string LoggingPanel_SendingFilesErrorCaption = "LoggingPanel_SendingFilesErrorCaption";

            internal const string LoggingPanel_SendLogFiles = "LoggingPanel_SendLogFiles";

            internal const string LoggingPanel_SendM7LogFilesErrMsg = "LoggingPanel_SendM7LogFilesErrMsg";

            internal const string LoggingPanel_SFRAFiles = "LoggingPanel_SFRAFiles";

            internal const string LoggingPanel_VerifyingConnection = "LoggingPanel_VerifyingConnection";

            internal const string LoggingPanel_VerifyObsaroConnection = "LoggingPanel_VerifyObsaroConnection";

            internal const string LoggingPanel_VerifyObsaroConnectionFailed = "LoggingPanel_VerifyObsaroConnectionFailed";

            internal const string LRNameplate_NoTapChangerWarning = "LRNameplate_NoTapChangerWarning";

            internal const string LRNameplate_OneLRWithoutTapChangerWarning = "LRNameplate_OneLRWithoutTapChangerWarning";

            internal const string M7100HVSourceMode_DualHV = "M7100HVSourceMode_DualHV";

            internal const string M7100HVSourceMode_SingleHV = "M7100HVSourceMode_SingleHV";

            internal const string M7DiagLogFileViewer_DiagnosticLogFiles = "M7DiagLogFileViewer_DiagnosticLogFiles";

            internal const string M7DiagLogFileViewer_Done = "M7DiagLogFileViewer_Done";

            internal const string M7DiagLogFileViewer_LogFilename = "M7DiagLogFileViewer_LogFilename";

            internal const string M7DiagLogFileViewer_SelectLogFile = "M7DiagLogFileViewer_SelectLogFile";

            internal const string M7DiagLogFileViewer_Title = "M7DiagLogFileViewer_Title";

            internal const string M7Diagnostics_CannotStartUntilAllLeadsRemovedExceptThese = "M7Diagnostics_CannotStartUntilAllLeadsRemovedExceptThese";

            internal const string M7Diagnostics_ClickOnRunTest = "M7Diagnostics_ClickOnRunTest";

            internal const string M7Diagnostics_DiagnosticsStoppedByUser = "M7Diagnostics_DiagnosticsStoppedByUser";

            internal const string M7Diagnostics_Diags1to10Complete_ClickStopTestToSkipNext2 = "M7Diagnostics_Diags1to10Complete_ClickStopTestToSkipNext2";

            internal const string M7Diagnostics_Fail = "M7Diagnostics_Fail";

            internal const string M7Diagnostics_FailSafetySwitchesNotEngaged = "M7Diagnostics_FailSafetySwitchesNotEngaged";

            internal const string M7Diagnostics_InsertTheseCables = "M7Diagnostics_InsertTheseCables";

            internal const string M7Diagnostics_LogFileRetrievedAndSaved = "M7Diagnostics_LogFileRetrievedAndSaved";

            internal const string M7Diagnostics_LongRunningTests_ClickStopTest = "M7Diagnostics_LongRunningTests_ClickStopTest";

            internal const string M7Diagnostics_M7100DiagnosticTestResults = "M7Diagnostics_M7100DiagnosticTestResults";

            internal const string M7Diagnostics_M7100FirmwareVersion = "M7Diagnostics_M7100FirmwareVersion";

            internal const string M7Diagnostics_M7100MustBePowerCycled = "M7Diagnostics_M7100MustBePowerCycled";

            internal const string M7Diagnostics_M7100SerialNumber = "M7Diagnostics_M7100SerialNumber";

            internal const string M7Diagnostics_M7Diagnostic = "M7Diagnostics_M7Diagnostic";

            internal const string M7Diagnostics_M7PerformanceVerification = "M7Diagnostics_M7PerformanceVerification";

            internal const string M7Diagnostics_M7PerformanceVerificationResults = "M7Diagnostics_M7PerformanceVerificationResults";

            internal const string M7Diagnostics_Pass = "M7Diagnostics_Pass";

            internal const string M7Diagnostics_RemoveTheseCables = "M7Diagnostics_RemoveTheseCables";

            internal const string M7Diagnostics_RetrievingLogFile = "M7Diagnostics_RetrievingLogFile";

            internal const string M7Diagnostics_StartingTests = "M7Diagnostics_StartingTests";

            internal const string M7Diagnostics_TestInProgress = "M7Diagnostics_TestInProgress";

            internal const string M7Diagnostics_TestNumber = "M7Diagnostics_TestNumber";

            internal const string M7Diagnostics_TestsCompleted = "M7Diagnostics_TestsCompleted";

            internal const string M7Diagnostics_These_N_TestsTake_X_MinutesBanner = "M7Diagnostics_These_N_TestsTake_X_MinutesBanner";

            internal const string M7Diagnostics_UnableToCreateLogFile = "M7Diagnostics_UnableToCreateLogFile";

            internal const string M7Diagnostics_UnableToCreateLogFileFolder = "M7Diagnostics_UnableToCreateLogFileFolder";

            internal const string M7Diagnostics_UnknownInstrumentSerialNumber = "M7Diagnostics_UnknownInstrumentSerialNumber";

            internal const string M7Diagnostics_ViewLogFiles = "M7Diagnostics_ViewLogFiles";

            internal const string Main_RdErr = "Main_RdErr";

            internal const string Main_UnknownFileType = "Main_UnknownFileType";

            internal const string MainTab_Files = "MainTab_Files";

            internal const string MainTab_Nameplate = "MainTab_Nameplate";

            internal const string MainTab_Reports = "MainTab_Reports";

            internal const string MainTab_TestPlan = "MainTab_TestPlan";

            internal const string MainTab_TestSumry = "MainTab_TestSumry";

            internal const string MainTabRepl_Files = "MainTabRepl_Files";

            internal const string ManualDataDlg_CapacitancepF = "ManualDataDlg_CapacitancepF";

            internal const string ManualDataDlg_CurrentAmps = "ManualDataDlg_CurrentAmps";

            internal const string ManualDataDlg_ExternalReferenceTestData = "ManualDataDlg_ExternalReferenceTestData";

            internal const string ManualDataDlg_ExtRefBanner = "ManualDataDlg_ExtRefBanner";

            internal const string ManualDataDlg_ImpedanceOhms = "ManualDataDlg_ImpedanceOhms";

            internal const string ManualDataDlg_InductanceH = "ManualDataDlg_InductanceH";

            internal const string ManualDataDlg_LC = "ManualDataDlg_LC";

            internal const string ManualDataDlg_LeakageReactanceTestData = "ManualDataDlg_LeakageReactanceTestData";

            internal const string ManualDataDlg_LRBanner = "ManualDataDlg_LRBanner";

            internal const string ManualDataDlg_mA = "ManualDataDlg_mA";

            internal const string ManualDataDlg_Multiplier = "ManualDataDlg_Multiplier";

            internal const string ManualDataDlg_Normal = "ManualDataDlg_Normal";

            internal const string ManualDataDlg_PFBanner = "ManualDataDlg_PFBanner";

            internal const string ManualDataDlg_Phase = "ManualDataDlg_Phase";

            internal const string ManualDataDlg_PleaseEnterValuesForTheseFields = "ManualDataDlg_PleaseEnterValuesForTheseFields";

            internal const string ManualDataDlg_PowerFactorPct = "ManualDataDlg_PowerFactorPct";

            internal const string ManualDataDlg_PowerFactorTestData = "ManualDataDlg_PowerFactorTestData";

            internal const string ManualDataDlg_ReactanceOhms = "ManualDataDlg_ReactanceOhms";

            internal const string ManualDataDlg_ResistanceOhms = "ManualDataDlg_ResistanceOhms";

            internal const string ManualDataDlg_Reverse = "ManualDataDlg_Reverse";

            internal const string ManualDataDlg_RowNumber = "ManualDataDlg_RowNumber";

            internal const string ManualDataDlg_TestkV = "ManualDataDlg_TestkV";

            internal const string ManualDataDlg_VoltageV = "ManualDataDlg_VoltageV";

            internal const string ManualDataDlg_Watts = "ManualDataDlg_Watts";

            internal const string ManualDataDlg_WattsW = "ManualDataDlg_WattsW";

            internal const string Meatball_Version = "Meatball_Version";

            internal const string Merge_CandidateGroup = "Merge_CandidateGroup";

            internal const string Merge_MergeButton = "Merge_MergeButton";

            internal const string Merge_MergeCandidates = "Merge_MergeCandidates";

            internal const string Merge_MergeQuestionMark = "Merge_MergeQuestionMark";

            internal const string Merge_MultipleMergeGroups = "Merge_MultipleMergeGroups";

            internal const string Merge_OneMergeGroup = "Merge_OneMergeGroup";

            internal const string Merge_SkipThisGroupButton = "Merge_SkipThisGroupButton";

            internal const string Merge_Type = "Merge_Type";

            internal const string Nameplate_AddReplaceCloneAllowedInCurrentSession = "Nameplate_AddReplaceCloneAllowedInCurrentSession";

            internal const string NewApparatusDialog_Label = "NewApparatusDialog_Label";

            internal const string NewApparatusDialog_Title = "NewApparatusDialog_Title";

            internal const string Notes_Hdr = "Notes_Hdr";

            internal const string NotesDialog_CancelButton = "NotesDialog_CancelButton";

            internal const string NotesDialog_OKButton = "NotesDialog_OKButton";

            internal const string Oil_Nameplate_OilVolume = "Oil_Nameplate_OilVolume";

            internal const string PlotExCur_ShowEvenTaps = "PlotExCur_ShowEvenTaps";

            internal const string PlotExCur_ShowOddTaps = "PlotExCur_ShowOddTaps";

            internal const string PlotExCur_Title = "PlotExCur_Title";

            internal const string PlotExCur_Xlabel = "PlotExCur_Xlabel";

            internal const string PlotPrefs_ApplyInterferenceCancellation = "PlotPrefs_ApplyInterferenceCancellation";

            internal const string PlotPrefs_BackgroundColor = "PlotPrefs_BackgroundColor";

            internal const string PlotPrefs_GridLinesColor = "PlotPrefs_GridLinesColor";

            internal const string PlotPrefs_LineThickness = "PlotPrefs_LineThickness";

            internal const string PlotPrefs_LiveTraceColor = "PlotPrefs_LiveTraceColor";

            internal const string PlotPrefs_SnapCursorToXAxis = "PlotPrefs_SnapCursorToXAxis";

            internal const string PlotWR_Title = "PlotWR_Title";

            internal const string PrefGen_CommunicationLogging = "PrefGen_CommunicationLogging";

            internal const string PrefGen_DefaultNotesFontSize = "PrefGen_DefaultNotesFontSize";

            internal const string PrefGen_FontSize = "PrefGen_FontSize";

            internal const string PrefGen_Language = "PrefGen_Language";

            internal const string PrefGen_LanguageDialogStartup = "PrefGen_LanguageDialogStartup";

            internal const string PrefGen_LanguageFootnote = "PrefGen_LanguageFootnote";

            internal const string PrefGen_Logging = "PrefGen_Logging";

            internal const string PrefGen_LoggingFootnote = "PrefGen_LoggingFootnote";

            internal const string PrefGen_SelectLanguage = "PrefGen_SelectLanguage";

            internal const string PrefGen_ShowFunctionSelector = "PrefGen_ShowFunctionSelector";

            internal const string PrefGen_WhenApplicationStarts = "PrefGen_WhenApplicationStarts";

            internal const string PrefsConfig_AskTesterName = "PrefsConfig_AskTesterName";

            internal const string PrefsConfig_AutoSave = "PrefsConfig_AutoSave";

            internal const string PrefsConfig_AutosaveAfterTest = "PrefsConfig_AutosaveAfterTest";

            internal const string PrefsConfig_AutosaveFolder = "PrefsConfig_AutosaveFolder";

            internal const string PrefsConfig_AutosaveFolder_TT = "PrefsConfig_AutosaveFolder_TT";

            internal const string PrefsConfig_BrowseFolder = "PrefsConfig_BrowseFolder";

            internal const string PrefsConfig_ConfirmRowDeletes = "PrefsConfig_ConfirmRowDeletes";

            internal const string PrefsConfig_CurAttenuation = "PrefsConfig_CurAttenuation";

            internal const string PrefsConfig_DetectMergeCandidates = "PrefsConfig_DetectMergeCandidates";

            internal const string PrefsConfig_FileNameBasis = "PrefsConfig_FileNameBasis";

            internal const string PrefsConfig_FolderDoesNotExist = "PrefsConfig_FolderDoesNotExist";

            internal const string PrefsConfig_GenlSettings = "PrefsConfig_GenlSettings";

            internal const string PrefsConfig_SelectFolder = "PrefsConfig_SelectFolder";

            internal const string PrefsConfig_StdTestPlanTemplate = "PrefsConfig_StdTestPlanTemplate";

            internal const string PrefsConfig_TempUnits = "PrefsConfig_TempUnits";

            internal const string PrefsConfig_TestPlans = "PrefsConfig_TestPlans";

            internal const string PrefsConfigError = "PrefsConfigError";

            internal const string PrefsConfigNo = "PrefsConfigNo";

            internal const string PrefsConfigYes = "PrefsConfigYes";

            internal const string PrefsDfr_ErrorHandlingMode = "PrefsDfr_ErrorHandlingMode";

            internal const string PrefsDfrErrorHandling_Abort = "PrefsDfrErrorHandling_Abort";

            internal const string PrefsDfrErrorHandling_Ignore = "PrefsDfrErrorHandling_Ignore";

            internal const string PrefsDfrErrorHandling_Retry = "PrefsDfrErrorHandling_Retry";

            internal const string PrefsDfrPlot_AirVacLower = "PrefsDfrPlot_AirVacLower";

            internal const string PrefsDfrPlot_AirVacUpper = "PrefsDfrPlot_AirVacUpper";

            internal const string PrefsDfrPlot_AirVacuumConductivity = "PrefsDfrPlot_AirVacuumConductivity";

            internal const string PrefsDfrPlot_AllowSubband = "PrefsDfrPlot_AllowSubband";

            internal const string PrefsDfrPlot_ComplexCapacitanceModel = "PrefsDfrPlot_ComplexCapacitanceModel";

            internal const string PrefsDfrPlot_CondLower = "PrefsDfrPlot_CondLower";

            internal const string PrefsDfrPlot_CondUpper = "PrefsDfrPlot_CondUpper";

            internal const string PrefsDfrPlot_ConventionalModel = "PrefsDfrPlot_ConventionalModel";

            internal const string PrefsDfrPlot_DfrDefaults = "PrefsDfrPlot_DfrDefaults";

            internal const string PrefsDfrPlot_DielectricModel = "PrefsDfrPlot_DielectricModel";

            internal const string PrefsDfrPlot_InvalidValueErr = "PrefsDfrPlot_InvalidValueErr";

            internal const string PrefsDfrPlot_LibraryLimits = "PrefsDfrPlot_LibraryLimits";

            internal const string PrefsDfrPlot_LowerLTUpperBoundErr = "PrefsDfrPlot_LowerLTUpperBoundErr";

            internal const string PrefsDfrPlot_OhmicModel = "PrefsDfrPlot_OhmicModel";

            internal const string PrefsDfrPlot_OilActiveEnergy = "PrefsDfrPlot_OilActiveEnergy";

            internal const string PrefsDfrPlot_OilConductivity = "PrefsDfrPlot_OilConductivity";

            internal const string PrefsDfrPlot_OutOfRangeActiveEnergyErr = "PrefsDfrPlot_OutOfRangeActiveEnergyErr";

            internal const string PrefsDfrPlot_OutOfRangeConductivityErr = "PrefsDfrPlot_OutOfRangeConductivityErr";

            internal const string PrefsDfrPlot_OutOfRangeRandomNumberErr = "PrefsDfrPlot_OutOfRangeRandomNumberErr";

            internal const string PrefsDfrPlot_OutOfRangeXYErr = "PrefsDfrPlot_OutOfRangeXYErr";

            internal const string PrefsDfrPlot_ParallelCircuitModel = "PrefsDfrPlot_ParallelCircuitModel";

            internal const string PrefsDfrPlot_Parameters = "PrefsDfrPlot_Parameters";

            internal const string PrefsDfrPlot_Plotting = "PrefsDfrPlot_Plotting";

            internal const string PrefsDfrPlot_SeriesCircuitModel = "PrefsDfrPlot_SeriesCircuitModel";

            internal const string PrefsDfrPlot_StartFrequency = "PrefsDfrPlot_StartFrequency";

            internal const string PrefsDfrPlot_StartRandNumber = "PrefsDfrPlot_StartRandNumber";

            internal const string PrefsDfrPlot_StopFrequency = "PrefsDfrPlot_StopFrequency";

            internal const string PrefsDfrPlot_XBarrier = "PrefsDfrPlot_XBarrier";

            internal const string PrefsDfrPlot_XBarrierLower = "PrefsDfrPlot_XBarrierLower";

            internal const string PrefsDfrPlot_XBarrierUpper = "PrefsDfrPlot_XBarrierUpper";

            internal const string PrefsDfrPlot_YSpacers = "PrefsDfrPlot_YSpacers";

            internal const string PrefsDfrPlot_YSpacersLower = "PrefsDfrPlot_YSpacersLower";

            internal const string PrefsDfrPlot_YSpacersUpper = "PrefsDfrPlot_YSpacersUpper";

            internal const string PrefsDfrPlot_ZPolarModel = "PrefsDfrPlot_ZPolarModel";

            internal const string PrefsDfrPlot_ZRectangularModel = "PrefsDfrPlot_ZRectangularModel";

            internal const string PrefsExit_AlwaysConfirmExit = "PrefsExit_AlwaysConfirmExit";

            internal const string PrefsExit_ShowFunctionSelector = "PrefsExit_ShowFunctionSelector";

            internal const string PrefsExit_WhenLastWindowCloses = "PrefsExit_WhenLastWindowCloses";

            internal const string PrefsInstrument_AdvancedInstrumentSettings = "PrefsInstrument_AdvancedInstrumentSettings";

            internal const string PrefsInstrument_AutomaticallyRampVoltage = "PrefsInstrument_AutomaticallyRampVoltage";

            internal const string PrefsInstrument_AutoModeRampStep = "PrefsInstrument_AutoModeRampStep";

            internal const string PrefsInstrument_AutoModeRampStepMustBeInteger = "PrefsInstrument_AutoModeRampStepMustBeInteger";

            internal const string PrefsInstrument_AutoModeRampStepRange = "PrefsInstrument_AutoModeRampStepRange";

            internal const string PrefsInstrument_BeeperEnabled = "PrefsInstrument_BeeperEnabled";

            internal const string PrefsInstrument_CapacitanceModel = "PrefsInstrument_CapacitanceModel";

            internal const string PrefsInstrument_Frequency = "PrefsInstrument_Frequency";

            internal const string PrefsInstrument_FrequencyRange = "PrefsInstrument_FrequencyRange";

            internal const string PrefsInstrument_FrequencyRange_PlusMinus10Percent = "PrefsInstrument_FrequencyRange_PlusMinus10Percent";

            internal const string PrefsInstrument_FrequencyRange_PlusMinus5Percent = "PrefsInstrument_FrequencyRange_PlusMinus5Percent";

            internal const string PrefsInstrument_InductanceModel = "PrefsInstrument_InductanceModel";

            internal const string PrefsInstrument_InstrumentSettings = "PrefsInstrument_InstrumentSettings";

            internal const string PrefsInstrument_LVLeadsRequired = "PrefsInstrument_LVLeadsRequired";

            internal const string PrefsInstrument_M7HVSourceMode = "PrefsInstrument_M7HVSourceMode";

            internal const string PrefsInstrument_ManuallySetVoltage = "PrefsInstrument_ManuallySetVoltage";

            internal const string PrefsInstrument_ManualModeFastStep = "PrefsInstrument_ManualModeFastStep";

            internal const string PrefsInstrument_ManualModeFastStepMustBeInteger = "PrefsInstrument_ManualModeFastStepMustBeInteger";

            internal const string PrefsInstrument_ManualModeFastStepRange = "PrefsInstrument_ManualModeFastStepRange";

            internal const string PrefsInstrument_ManualModeSlowStep = "PrefsInstrument_ManualModeSlowStep";

            internal const string PrefsInstrument_ManualModeSlowStepMustBeInteger = "PrefsInstrument_ManualModeSlowStepMustBeInteger";

            internal const string PrefsInstrument_ManualModeSlowStepRange = "PrefsInstrument_ManualModeSlowStepRange";

            internal const string PrefsInstrument_MaxCommFailureRetriesMustBeInteger = "PrefsInstrument_MaxCommFailureRetriesMustBeInteger";

            internal const string PrefsInstrument_MaxCommFailureRetriesRange = "PrefsInstrument_MaxCommFailureRetriesRange";

            internal const string PrefsInstrument_MaxCommRetries = "PrefsInstrument_MaxCommRetries";

            internal const string PrefsInstrument_NewSessionDefaultInstrumentType = "PrefsInstrument_NewSessionDefaultInstrumentType";

            internal const string PrefsInstrument_ParallelModel = "PrefsInstrument_ParallelModel";

            internal const string PrefsInstrument_RampMode = "PrefsInstrument_RampMode";

            internal const string PrefsInstrument_SafetySettings = "PrefsInstrument_SafetySettings";

            internal const string PrefsInstrument_SafetyStrobeRequired = "PrefsInstrument_SafetyStrobeRequired";

            internal const string PrefsInstrument_SeriesModel = "PrefsInstrument_SeriesModel";

            internal const string PrefsInstrument_SettlingTimeDelay = "PrefsInstrument_SettlingTimeDelay";

            internal const string PrefsInstrument_SettlingTimeMustBeNumeric = "PrefsInstrument_SettlingTimeMustBeNumeric";

            internal const string PrefsInstrument_SettlingTimeRange = "PrefsInstrument_SettlingTimeRange";

            internal const string PrefsInstrument_TestingAllowedInOldSessions = "PrefsInstrument_TestingAllowedInOldSessions";

            internal const string PrefsInstrument_WRTestTimeout = "PrefsInstrument_WRTestTimeout";

            internal const string PrefsTab_Config = "PrefsTab_Config";

            internal const string PrefsTab_DtaWeb_Wrap = "PrefsTab_DtaWeb_Wrap";

            internal const string PrefsTab_ExternalReference = "PrefsTab_ExternalReference";

            internal const string PrefsTab_General = "PrefsTab_General";

            internal const string PrefsTab_Instrument = "PrefsTab_Instrument";

            internal const string PrefsTab_PlottingSettings = "PrefsTab_PlottingSettings";

            internal const string ReactorNameplate_Core = "ReactorNameplate_Core";

            internal const string ReactorNameplate_Detail = "ReactorNameplate_Detail";

            internal const string ReactorNameplate_Impedence = "ReactorNameplate_Impedence";

            internal const string ReactorNameplate_LTCOil = "ReactorNameplate_LTCOil";

            internal const string ReactorNameplate_OhmReact = "ReactorNameplate_OhmReact";

            internal const string ReactorNameplate_Type = "ReactorNameplate_Type";

            internal const string ReactorNameplate_VAR = "ReactorNameplate_VAR";

            internal const string ReportContent_BushingHotCollarTests = "ReportContent_BushingHotCollarTests";

            internal const string ReportContent_BushingTests = "ReportContent_BushingTests";

            internal const string ReportContent_CapBankPlot = "ReportContent_CapBankPlot";

            internal const string ReportContent_CapBankTests = "ReportContent_CapBankTests";

            internal const string ReportContent_CapTests = "ReportContent_CapTests";

            internal const string ReportContent_ClearAll = "ReportContent_ClearAll";

            internal const string ReportContent_ConfigurableContactResistanceTests = "ReportContent_ConfigurableContactResistanceTests";

            internal const string ReportContent_ContactResistanceTests = "ReportContent_ContactResistanceTests";

            internal const string ReportContent_CoreGroundTests = "ReportContent_CoreGroundTests";

            internal const string ReportContent_CT = "ReportContent_CT";

            internal const string ReportContent_DialectricAbsorptionTests = "ReportContent_DialectricAbsorptionTests";

            internal const string ReportContent_DissolvedGasAnalysis = "ReportContent_DissolvedGasAnalysis";

            internal const string ReportContent_ElectromagneticProbeTest = "ReportContent_ElectromagneticProbeTest";

            internal const string ReportContent_Excitation = "ReportContent_Excitation";

            internal const string ReportContent_ExternalRefTests = "ReportContent_ExternalRefTests";

            internal const string ReportContent_GasSpaceTest = "ReportContent_GasSpaceTest";

            internal const string ReportContent_GasTest = "ReportContent_GasTest";

            internal const string ReportContent_HighPotentialTests = "ReportContent_HighPotentialTests";

            internal const string ReportContent_IexPlot = "ReportContent_IexPlot";

            internal const string ReportContent_IncludeConfigTests = "ReportContent_IncludeConfigTests";

            internal const string ReportContent_IncludeFrankMessages = "ReportContent_IncludeFrankMessages";

            internal const string ReportContent_IncludeFrankRatings = "ReportContent_IncludeFrankRatings";

            internal const string ReportContent_IncludeInstalledSummaries = "ReportContent_IncludeInstalledSummaries";

            internal const string ReportContent_IncludeMainApparatusNameplate = "ReportContent_IncludeMainApparatusNameplate";

            internal const string ReportContent_IncludeNotes = "ReportContent_IncludeNotes";

            internal const string ReportContent_InsulatingFluidTests = "ReportContent_InsulatingFluidTests";

            internal const string ReportContent_InsulationResistanceTest = "ReportContent_InsulationResistanceTest";

            internal const string ReportContent_LeakageReactanceTests = "ReportContent_LeakageReactanceTests";

            internal const string ReportContent_LSR_LFM_Details = "ReportContent_LSR_LFM_Details";

            internal const string ReportContent_LVTTRTests = "ReportContent_LVTTRTests";

            internal const string ReportContent_ManualWindingResistanceTests = "ReportContent_ManualWindingResistanceTests";

            internal const string ReportContent_ObsaroRatio = "ReportContent_ObsaroRatio";

            internal const string ReportContent_OilQuality = "ReportContent_OilQuality";

            internal const string ReportContent_Option = "ReportContent_Option";

            internal const string ReportContent_Options = "ReportContent_Options";

            internal const string ReportContent_OutageConditionsTests = "ReportContent_OutageConditionsTests";

            internal const string ReportContent_OverallTests = "ReportContent_OverallTests";

            internal const string ReportContent_RestoreSettings = "ReportContent_RestoreSettings";

            internal const string ReportContent_RMPlot = "ReportContent_RMPlot";

            internal const string ReportContent_SaveSettings = "ReportContent_SaveSettings";

            internal const string ReportContent_SetAll = "ReportContent_SetAll";

            internal const string ReportContent_ShowAllDetails = "ReportContent_ShowAllDetails";

            internal const string ReportContent_SkipMessagesWithGoodRating = "ReportContent_SkipMessagesWithGoodRating";

            internal const string ReportContent_SurgeArresterTests = "ReportContent_SurgeArresterTests";

            internal const string ReportContent_Test = "ReportContent_Test";

            internal const string ReportContent_TurnsRatio = "ReportContent_TurnsRatio";

            internal const string ReportContent_VFPFTests = "ReportContent_VFPFTests";

            internal const string ReportContent_Visual = "ReportContent_Visual";

            internal const string ReportContent_WaterContent = "ReportContent_WaterContent";

            internal const string ReportContent_WindingResistancePlot = "ReportContent_WindingResistancePlot";

            internal const string ReportContent_WindingResistanceTests = "ReportContent_WindingResistanceTests";

            internal const string ReportDetail_Counts = "ReportDetail_Counts";

            internal const string ReportDetail_ReportTitle = "ReportDetail_ReportTitle";

            internal const string ReportDetails_Failed = "ReportDetails_Failed";

            internal const string ReportDetails_Filtering = "ReportDetails_Filtering";

            internal const string ReportDetails_Latest = "ReportDetails_Latest";

            internal const string ReportDetails_Passed = "ReportDetails_Passed";

            internal const string ReportDetails_ShowAll = "ReportDetails_ShowAll";

            internal const string ReportDetails_ShowOnly = "ReportDetails_ShowOnly";

            internal const string ReportDetails_Warning = "ReportDetails_Warning";

            internal const string ReportTab_Content = "ReportTab_Content";

            internal const string ReportTab_Styling = "ReportTab_Styling";

            internal const string ReportTab_Tests = "ReportTab_Tests";

            internal const string Rept_Hint = "Rept_Hint";

            internal const string ResonatorTuning_ClickOnRunTestOrPressF2 = "ResonatorTuning_ClickOnRunTestOrPressF2";

            internal const string ResonatorTuning_DateLastTuned = "ResonatorTuning_DateLastTuned";

            internal const string ResonatorTuning_EnterMaxTestkVAndSelectTestMode = "ResonatorTuning_EnterMaxTestkVAndSelectTestMode";

            internal const string ResonatorTuning_InputCurrent = "ResonatorTuning_InputCurrent";

            internal const string ResonatorTuning_MaxTestkV = "ResonatorTuning_MaxTestkV";

            internal const string ResonatorTuning_OutputCurrent = "ResonatorTuning_OutputCurrent";

            internal const string ResonatorTuning_ResonatorCounter = "ResonatorTuning_ResonatorCounter";

            internal const string ResonatorTuning_ResonatorTuning = "ResonatorTuning_ResonatorTuning";

            internal const string ResonatorTuning_ResonatorTuningComplete = "ResonatorTuning_ResonatorTuningComplete";

            internal const string ResonatorTuning_ResonatorTuningDidNotComplete = "ResonatorTuning_ResonatorTuningDidNotComplete";

            internal const string ResonatorTuning_ResonatorTuningInProgress = "ResonatorTuning_ResonatorTuningInProgress";

            internal const string RM_Analysis_GroupName = "RM_Analysis_GroupName";

            internal const string RM_Analysis_Plot_Title = "RM_Analysis_Plot_Title";

            internal const string RM_Analysis_PlotSelector_Banner = "RM_Analysis_PlotSelector_Banner";

            internal const string RM_Analysis_PlotSelector_Group = "RM_Analysis_PlotSelector_Group";

            internal const string RM_Analysis_PlotSelector_Session = "RM_Analysis_PlotSelector_Session";

            internal const string RM_Analysis_X_Axis_Title = "RM_Analysis_X_Axis_Title";

            internal const string RM_Analysis_Y_Axis_Title = "RM_Analysis_Y_Axis_Title";

            internal const string RMAppConditions_AtmosphereForTest = "RMAppConditions_AtmosphereForTest";

            internal const string RMAppConditions_CelsiusAbbreviation = "RMAppConditions_CelsiusAbbreviation";

            internal const string RMAppConditions_ConditionsDuringOutage = "RMAppConditions_ConditionsDuringOutage";

            internal const string RMAppConditions_Duty = "RMAppConditions_Duty";

            internal const string RMAppConditions_OutOfServiceDate = "RMAppConditions_OutOfServiceDate";

            internal const string RMAppConditions_Pressure = "RMAppConditions_Pressure";

            internal const string RMAppConditions_Rotor = "RMAppConditions_Rotor";

            internal const string RMAppConditions_StatorWindingTemperature = "RMAppConditions_StatorWindingTemperature";

            internal const string RMDielectircAbs_MissingNameplateConfiguration = "RMDielectircAbs_MissingNameplateConfiguration";

            internal const string RMDielectricAbs_DABanner = "RMDielectricAbs_DABanner";

            internal const string RMDielectricAbs_Guard = "RMDielectricAbs_Guard";

            internal const string RMDielectricAbs_Meg = "RMDielectricAbs_Meg";

            internal const string RMDielectricAbs_Meg20C = "RMDielectricAbs_Meg20C";

            internal const string RMDielectricAbs_Minutes = "RMDielectricAbs_Minutes";

            internal const string RMDielectricAbs_PI = "RMDielectricAbs_PI";

            internal const string RMDielectricAbs_RotorBanner = "RMDielectricAbs_RotorBanner";

            internal const string RMDielectricAbs_Seconds = "RMDielectricAbs_Seconds";

            internal const string RMDielectricAbs_TestBanner = "RMDielectricAbs_TestBanner";

            internal const string RMDielectricAbs_TestData = "RMDielectricAbs_TestData";

            internal const string RMDielectricAbs_TestInstrumentBanner = "RMDielectricAbs_TestInstrumentBanner";

            internal const string RMDielectricAbs_TestInstrumentMfg = "RMDielectricAbs_TestInstrumentMfg";

            internal const string RMDielectricAbs_TestInstrumentModel = "RMDielectricAbs_TestInstrumentModel";

            internal const string RMDielectricAbs_TestInstrumentSN = "RMDielectricAbs_TestInstrumentSN";

            internal const string RMDielectricAbs_Time = "RMDielectricAbs_Time";

            internal const string RMDielectricAbs_uAmps = "RMDielectricAbs_uAmps";

            internal const string RMElecticProbe_1Phase = "RMElecticProbe_1Phase";

            internal const string RMElecticProbe_3Phase = "RMElecticProbe_3Phase";

            internal const string RMElecticProbe_Banner = "RMElecticProbe_Banner";

            internal const string RMElecticProbe_ConfirmDelete = "RMElecticProbe_ConfirmDelete";

            internal const string RMElecticProbe_ExciterEnd = "RMElecticProbe_ExciterEnd";

            internal const string RMElecticProbe_kv = "RMElecticProbe_kv";

            internal const string RMElecticProbe_mA = "RMElecticProbe_mA";

            internal const string RMElecticProbe_Meter = "RMElecticProbe_Meter";

            internal const string RMElecticProbe_Multi = "RMElecticProbe_Multi";

            internal const string RMElecticProbe_Other = "RMElecticProbe_Other";

            internal const string RMElecticProbe_ProbePosition = "RMElecticProbe_ProbePosition";

            internal const string RMElecticProbe_Procedure = "RMElecticProbe_Procedure";

            internal const string RMElecticProbe_Procedure_Banner = "RMElecticProbe_Procedure_Banner";

            internal const string RMElecticProbe_Result = "RMElecticProbe_Result";

            internal const string RMElecticProbe_Slot = "RMElecticProbe_Slot";

            internal const string RMElecticProbe_Soak = "RMElecticProbe_Soak";

            internal const string RMElecticProbe_StdDev = "RMElecticProbe_StdDev";

            internal const string RMElecticProbe_Top = "RMElecticProbe_Top";

            internal const string RMElecticProbe_TurbineEnd = "RMElecticProbe_TurbineEnd";

            internal const string RMElecticProbe_Units = "RMElecticProbe_Units";

            internal const string RMElecticProbe_uV = "RMElecticProbe_uV";

            internal const string RMExciter_Drawing = "RMExciter_Drawing";

            internal const string RMHighPotential_AC = "RMHighPotential_AC";

            internal const string RMHighPotential_DC = "RMHighPotential_DC";

            internal const string RMHighPotential_Fail = "RMHighPotential_Fail";

            internal const string RMHighPotential_HPType = "RMHighPotential_HPType";

            internal const string RMHighPotential_Minutes = "RMHighPotential_Minutes";

            internal const string RMHighPotential_Other = "RMHighPotential_Other";

            internal const string RMHighPotential_Pass = "RMHighPotential_Pass";

            internal const string RMHighPotential_PF = "RMHighPotential_PF";

            internal const string RMHighPotential_uAmps = "RMHighPotential_uAmps";

            internal const string RMHighPotential_VLF = "RMHighPotential_VLF";

            internal const string RMMotor_Code = "RMMotor_Code";

            internal const string RMMotor_Design = "RMMotor_Design";

            internal const string RMMotor_Enclosure = "RMMotor_Enclosure";

            internal const string RMMotor_Frame = "RMMotor_Frame";

            internal const string RMMotor_MaxAmbient = "RMMotor_MaxAmbient";

            internal const string RMMotor_Model = "RMMotor_Model";

            internal const string RMMotor_NumPoles = "RMMotor_NumPoles";

            internal const string RMMotor_Phase = "RMMotor_Phase";

            internal const string RMMotor_ServiceFctr = "RMMotor_ServiceFctr";

            internal const string RMMotor_TimeRating = "RMMotor_TimeRating";

            internal const string RMNameplate_amps = "RMNameplate_amps";

            internal const string RMNameplate_Coating = "RMNameplate_Coating";

            internal const string RMNameplate_Config = "RMNameplate_Config";

            internal const string RMNameplate_Cooling = "RMNameplate_Cooling";

            internal const string RMNameplate_FHZ = "RMNameplate_FHZ";

            internal const string RMNameplate_general = "RMNameplate_general";

            internal const string RMNameplate_Grading = "RMNameplate_Grading";

            internal const string RMNameplate_H2Pressure = "RMNameplate_H2Pressure";

            internal const string RMNameplate_hpkw = "RMNameplate_hpkw";

            internal const string RMNameplate_InsName = "RMNameplate_InsName";

            internal const string RMNameplate_InsType = "RMNameplate_InsType";

            internal const string RMNameplate_kva1 = "RMNameplate_kva1";

            internal const string RMNameplate_kva2 = "RMNameplate_kva2";

            internal const string RMNameplate_KW = "RMNameplate_KW";

            internal const string RMNameplate_Machine = "RMNameplate_Machine";

            internal const string RMNameplate_MachineDetail = "RMNameplate_MachineDetail";

            internal const string RMNameplate_Poles = "RMNameplate_Poles";

            internal const string RMNameplate_PowerFctr = "RMNameplate_PowerFctr";

            internal const string RMNameplate_ResSN = "RMNameplate_ResSN";

            internal const string RMNameplate_rotor = "RMNameplate_rotor";

            internal const string RMNameplate_SKV = "RMNameplate_SKV";

            internal const string RMNameplate_speedrpm = "RMNameplate_speedrpm";

            internal const string RMNameplate_stamp1 = "RMNameplate_stamp1";

            internal const string RMNameplate_stamp2 = "RMNameplate_stamp2";

            internal const string RMNameplate_type = "RMNameplate_type";

            internal const string RMNameplate_volts = "RMNameplate_volts";

            internal const string RMNameplate_VPI = "RMNameplate_VPI";

            internal const string RMNameplate_YrRewound = "RMNameplate_YrRewound";

            internal const string RMNameplate_YrSvc = "RMNameplate_YrSvc";

            internal const string RMOverallTest_ConfigNotSpecified = "RMOverallTest_ConfigNotSpecified";

            internal const string RMOverallTest_ConfirmMake = "RMOverallTest_ConfirmMake";

            internal const string RMOverallTest_CrossCheckV = "RMOverallTest_CrossCheckV";

            internal const string RMOverallTest_Energize = "RMOverallTest_Energize";

            internal const string RMOverallTest_EnterVoltages = "RMOverallTest_EnterVoltages";

            internal const string RMOverallTest_Generator = "RMOverallTest_Generator";

            internal const string RMOverallTest_GeneratorInterphaseGround = "RMOverallTest_GeneratorInterphaseGround";

            internal const string RMOverallTest_GeneratorWithFirstTerminals = "RMOverallTest_GeneratorWithFirstTerminals";

            internal const string RMOverallTest_GeneratorWithSecondaryTerminals = "RMOverallTest_GeneratorWithSecondaryTerminals";

            internal const string RMOverallTest_Gimmevoltages = "RMOverallTest_Gimmevoltages";

            internal const string RMOverallTest_GoBtnToolTip = "RMOverallTest_GoBtnToolTip";

            internal const string RMOverallTest_Ground = "RMOverallTest_Ground";

            internal const string RMOverallTest_NoKv = "RMOverallTest_NoKv";

            internal const string RMOverallTest_NotANumber = "RMOverallTest_NotANumber";

            internal const string RMOverallTest_PerformReversal = "RMOverallTest_PerformReversal";

            internal const string RMOverallTest_RIV = "RMOverallTest_RIV";

            internal const string RMOverallTest_Rotor = "RMOverallTest_Rotor";

            internal const string RMOverallTest_Shaft = "RMOverallTest_Shaft";

            internal const string RMOverallTest_Tipup = "RMOverallTest_Tipup";

            internal const string RMOverallTest_Units = "RMOverallTest_Units";

            internal const string RMOverallTest_VoltagesMustBeAscending = "RMOverallTest_VoltagesMustBeAscending";

            internal const string RMOverallTest_Winding = "RMOverallTest_Winding";

            internal const string RMTipUp_CompareNone = "RMTipUp_CompareNone";

            internal const string RMVisualInspection_Description = "RMVisualInspection_Description";

            internal const string RMWaterCooling_FlowRate = "RMWaterCooling_FlowRate";

            internal const string RMWaterCooling_InletConductivity = "RMWaterCooling_InletConductivity";

            internal const string RMWaterCooling_InletTemperature = "RMWaterCooling_InletTemperature";

            internal const string RMWaterCooling_OutletConductivity = "RMWaterCooling_OutletConductivity";

            internal const string RMWaterCooling_OutletTemperature = "RMWaterCooling_OutletTemperature";

            internal const string RMWaterCooling_Stator = "RMWaterCooling_Stator";

            internal const string RMWaterCooling_WaterCooling = "RMWaterCooling_WaterCooling";

            internal const string RMWindingResistance_Banner = "RMWindingResistance_Banner";

            internal const string RMWindingResistance_Conductor = "RMWindingResistance_Conductor";

            internal const string RMWindingResistance_mOhm25C = "RMWindingResistance_mOhm25C";

            internal const string RMWindingResistance_mOhms = "RMWindingResistance_mOhms";

            internal const string RMWindingResistance_Phase = "RMWindingResistance_Phase";

            internal const string RMWindingResistance_Prime = "RMWindingResistance_Prime";

            internal const string RMWindingResistance_Temp = "RMWindingResistance_Temp";

            internal const string RMWindingResistance_Windings = "RMWindingResistance_Windings";

            internal const string Rtgs_Expert = "Rtgs_Expert";

            internal const string Rtgs_OpinionTT = "Rtgs_OpinionTT";

            internal const string Rtgs_Title = "Rtgs_Title";

            internal const string Rtgs_User = "Rtgs_User";

            internal const string SessionNavigator_Date = "SessionNavigator_Date";

            internal const string SessionNavigator_Text = "SessionNavigator_Text";

            internal const string SetVoltagesDialog_AllRows = "SetVoltagesDialog_AllRows";

            internal const string SetVoltagesDialog_InvalidVoltage = "SetVoltagesDialog_InvalidVoltage";

            internal const string SetVoltagesDialog_RowN = "SetVoltagesDialog_RowN";

            internal const string SetVoltagesDialog_RowNOnly = "SetVoltagesDialog_RowNOnly";

            internal const string SetVoltagesDialog_RowsNtoM = "SetVoltagesDialog_RowsNtoM";

            internal const string SetVoltagesDialog_SelectedGroups = "SetVoltagesDialog_SelectedGroups";

            internal const string SetVoltagesDialog_SelectRowsAndSetVoltages = "SetVoltagesDialog_SelectRowsAndSetVoltages";

            internal const string SetVoltagesDialog_TheVoltageMustBeInTheRangeXtoY = "SetVoltagesDialog_TheVoltageMustBeInTheRangeXtoY";

            internal const string SetVoltagesDialog_Title = "SetVoltagesDialog_Title";

            internal const string SF6_Nameplate_SF6Volume = "SF6_Nameplate_SF6Volume";

            internal const string SFRA_Alternate_Combine_Apparatus = "SFRA_Alternate_Combine_Apparatus";

            internal const string SFRA_ANALYSIS_Asset_ID = "SFRA_ANALYSIS_Asset_ID";

            internal const string SFRA_ANALYSIS_Format = "SFRA_ANALYSIS_Format";

            internal const string SFRA_ANALYSIS_Result = "SFRA_ANALYSIS_Result";

            internal const string SFRA_ANALYSIS_Session = "SFRA_ANALYSIS_Session";

            internal const string SFRA_ANALYSIS_Test = "SFRA_ANALYSIS_Test";

            internal const string SFRA_AnalysisDlg_AnalysisDetails = "SFRA_AnalysisDlg_AnalysisDetails";

            internal const string SFRA_AnalysisDlg_AnalyzeTraces = "SFRA_AnalysisDlg_AnalyzeTraces";

            internal const string SFRA_AnalysisDlg_BandBoundaries = "SFRA_AnalysisDlg_BandBoundaries";

            internal const string SFRA_AnalysisDlg_Correlation = "SFRA_AnalysisDlg_Correlation";

            internal const string SFRA_AnalysisDlg_CorrelationLimits = "SFRA_AnalysisDlg_CorrelationLimits";

            internal const string SFRA_AnalysisDlg_CorrelationValues = "SFRA_AnalysisDlg_CorrelationValues";

            internal const string SFRA_AnalysisDlg_DifferenceThreshold = "SFRA_AnalysisDlg_DifferenceThreshold";

            internal const string SFRA_AnalysisDlg_High = "SFRA_AnalysisDlg_High";

            internal const string SFRA_AnalysisDlg_Low = "SFRA_AnalysisDlg_Low";

            internal const string SFRA_AnalysisDlg_Marginal = "SFRA_AnalysisDlg_Marginal";

            internal const string SFRA_AnalysisDlg_OutOfRange = "SFRA_AnalysisDlg_OutOfRange";

            internal const string SFRA_ApparatusType = "SFRA_ApparatusType";

            internal const string SFRA_ChangeConfigurationConfirmation = "SFRA_ChangeConfigurationConfirmation";

            internal const string SFRA_ConfirmConfigChange = "SFRA_ConfirmConfigChange";

            internal const string SFRA_CSV_Warning = "SFRA_CSV_Warning";

            internal const string SFRA_DateTimeOfTrace = "SFRA_DateTimeOfTrace";

            internal const string SFRA_DefaultTraceName = "SFRA_DefaultTraceName";

            internal const string SFRA_DeleteThisTrace = "SFRA_DeleteThisTrace";

            internal const string SFRA_DeleteTracesInstructions = "SFRA_DeleteTracesInstructions";

            internal const string SFRA_DeleteTracesTitle = "SFRA_DeleteTracesTitle";

            internal const string SFRA_DiscardTestResults = "SFRA_DiscardTestResults";

            internal const string SFRA_DoYouWantToBackupOriginalFile = "SFRA_DoYouWantToBackupOriginalFile";

            internal const string SFRA_DoYouWantToDeleteThisTrace = "SFRA_DoYouWantToDeleteThisTrace";

            internal const string SFRA_ExistStandardTestsFound = "SFRA_ExistStandardTestsFound";

            internal const string SFRA_Filename = "SFRA_Filename";

            internal const string SFRA_Force_Select_Apparatus = "SFRA_Force_Select_Apparatus";

            internal const string SFRA_GetTraceDlg_CollapseALL = "SFRA_GetTraceDlg_CollapseALL";

            internal const string SFRA_GetTraceDlg_ExpandALL = "SFRA_GetTraceDlg_ExpandALL";

            internal const string SFRA_GetTraceDlg_FIlterTests = "SFRA_GetTraceDlg_FIlterTests";

            internal const string SFRA_GetTraceDlg_ShowLatestSessions = "SFRA_GetTraceDlg_ShowLatestSessions";

            internal const string SFRA_GetTraceDlg_ThisApparatus = "SFRA_GetTraceDlg_ThisApparatus";

            internal const string SFRA_IncludeAllTraces = "SFRA_IncludeAllTraces";

            internal const string SFRA_MainForm_ShortTitle = "SFRA_MainForm_ShortTitle";

            internal const string SFRA_MainForm_Title = "SFRA_MainForm_Title";

            internal const string SFRA_PLOT_LABEL_Amplitude = "SFRA_PLOT_LABEL_Amplitude";

            internal const string SFRA_PLOT_LABEL_Angle = "SFRA_PLOT_LABEL_Angle";

            internal const string SFRA_PLOT_LABEL_dBDiff = "SFRA_PLOT_LABEL_dBDiff";

            internal const string SFRA_PLOT_LABEL_Decibels = "SFRA_PLOT_LABEL_Decibels";

            internal const string SFRA_PLOT_LABEL_Difference = "SFRA_PLOT_LABEL_Difference";

            internal const string SFRA_PLOT_LABEL_Frequency = "SFRA_PLOT_LABEL_Frequency";

            internal const string SFRA_PLOT_LABEL_Hz = "SFRA_PLOT_LABEL_Hz";

            internal const string SFRA_PLOT_LABEL_Impedance = "SFRA_PLOT_LABEL_Impedance";

            internal const string SFRA_PLOT_LABEL_Ratio = "SFRA_PLOT_LABEL_Ratio";

            internal const string SFRA_PLOT_LABEL_Vin_Vout = "SFRA_PLOT_LABEL_Vin_Vout";

            internal const string SFRA_ProcessingFiles = "SFRA_ProcessingFiles";

            internal const string SFRA_RetrieveTraces = "SFRA_RetrieveTraces";

            internal const string SFRA_SaveTestResults = "SFRA_SaveTestResults";

            internal const string SFRA_SelectApparatusInstructions1 = "SFRA_SelectApparatusInstructions1";

            internal const string SFRA_SelectApparatusInstructions2 = "SFRA_SelectApparatusInstructions2";

            internal const string SFRA_SelectApparatusType = "SFRA_SelectApparatusType";

            internal const string SFRA_SelectButton = "SFRA_SelectButton";

            internal const string SFRA_SelectDTAFile = "SFRA_SelectDTAFile";

            internal const string SFRA_SelectedCount = "SFRA_SelectedCount";

            internal const string SFRA_SessionDate = "SFRA_SessionDate";

            internal const string SFRA_StdTestResultsWillBeMoveToCustom = "SFRA_StdTestResultsWillBeMoveToCustom";

            internal const string SFRA_Testplan_BlackLead = "SFRA_Testplan_BlackLead";

            internal const string SFRA_Testplan_Custom = "SFRA_Testplan_Custom";

            internal const string SFRA_Testplan_Grounded = "SFRA_Testplan_Grounded";

            internal const string SFRA_Testplan_RedLead = "SFRA_Testplan_RedLead";

            internal const string SFRA_Testplan_Shorted = "SFRA_Testplan_Shorted";

            internal const string SFRA_Testplan_Standard = "SFRA_Testplan_Standard";

            internal const string SFRA_Testplan_TestDate = "SFRA_Testplan_TestDate";

            internal const string SFRA_Testplan_TestIdentification = "SFRA_Testplan_TestIdentification";

            internal const string SFRA_UnknownApparatusType = "SFRA_UnknownApparatusType";

            internal const string SFRA_YourFileHasBeenConverted = "SFRA_YourFileHasBeenConverted";

            internal const string SFRAReportContent_Administration = "SFRAReportContent_Administration";

            internal const string SFRAReportContent_ApparatusNotes = "SFRAReportContent_ApparatusNotes";

            internal const string SFRAReportContent_ComparisonTraces = "SFRAReportContent_ComparisonTraces";

            internal const string SFRAReportContent_CompositePlots = "SFRAReportContent_CompositePlots";

            internal const string SFRAReportContent_CorrelationValues = "SFRAReportContent_CorrelationValues";

            internal const string SFRAReportContent_DataAnalysis = "SFRAReportContent_DataAnalysis";

            internal const string SFRAReportContent_dBDifferencePlot = "SFRAReportContent_dBDifferencePlot";

            internal const string SFRAReportContent_DetailsSection = "SFRAReportContent_DetailsSection";

            internal const string SFRAReportContent_Impedance = "SFRAReportContent_Impedance";

            internal const string SFRAReportContent_LeakageChannel = "SFRAReportContent_LeakageChannel";

            internal const string SFRAReportContent_Magnitude = "SFRAReportContent_Magnitude";

            internal const string SFRAReportContent_Nameplates = "SFRAReportContent_Nameplates";

            internal const string SFRAReportContent_Phase = "SFRAReportContent_Phase";

            internal const string SFRAReportContent_Ratio = "SFRAReportContent_Ratio";

            internal const string SFRAReportContent_SeparatePlots = "SFRAReportContent_SeparatePlots";

            internal const string SFRAReportContent_SessionNotes = "SFRAReportContent_SessionNotes";

            internal const string SFRAReportContent_SummarySection = "SFRAReportContent_SummarySection";

            internal const string SFRAReportContent_TestSummary = "SFRAReportContent_TestSummary";

            internal const string SFRAReportDetail_Counts = "SFRAReportDetail_Counts";

            internal const string SFRAReportDetails_Details = "SFRAReportDetails_Details";

            internal const string SFRAReportDetails_LaunchInViewer = "SFRAReportDetails_LaunchInViewer";

            internal const string SFRAReportDetails_Oneclick = "SFRAReportDetails_Oneclick";

            internal const string SFRAReportDetails_ReportType = "SFRAReportDetails_ReportType";

            internal const string SFRAReportDetails_ShowAll = "SFRAReportDetails_ShowAll";

            internal const string SFRAReportDetails_ShowLatestTestSession = "SFRAReportDetails_ShowLatestTestSession";

            internal const string SFRAReportDetails_TestRow = "SFRAReportDetails_TestRow";

            internal const string SpareBushingOverall_Tap = "SpareBushingOverall_Tap";

            internal const string StaleTestSessionWarning1 = "StaleTestSessionWarning1";

            internal const string StaleTestSessionWarning2 = "StaleTestSessionWarning2";

            internal const string StrobeCable = "StrobeCable";

            internal const string SubsysDiag_AmplifierController = "SubsysDiag_AmplifierController";

            internal const string SubsysDiag_CalibrationReferenceProtection = "SubsysDiag_CalibrationReferenceProtection";

            internal const string SubsysDiag_Diagnostic = "SubsysDiag_Diagnostic";

            internal const string SubsysDiag_DSPCPUBoard = "SubsysDiag_DSPCPUBoard";

            internal const string SubsysDiag_GuardModeSwitch = "SubsysDiag_GuardModeSwitch";

            internal const string SubsysDiag_HeaterLowVoltagePowerSupply = "SubsysDiag_HeaterLowVoltagePowerSupply";

            internal const string SubsysDiag_M4000BackPlane = "SubsysDiag_M4000BackPlane";

            internal const string SubsysDiag_M4000GuardBoard = "SubsysDiag_M4000GuardBoard";

            internal const string SubsysDiag_M4000SafetyBoard = "SubsysDiag_M4000SafetyBoard";

            internal const string SubsysDiag_M4000TimingBoard = "SubsysDiag_M4000TimingBoard";

            internal const string SubsysDiag_MainReferenceAssembly = "SubsysDiag_MainReferenceAssembly";

            internal const string SubsysDiag_SubsystemDiagnostics = "SubsysDiag_SubsystemDiagnostics";

            internal const string SummaryPanel_Hint = "SummaryPanel_Hint";

            internal const string SysStatusDiag_FactoryCalibration = "SysStatusDiag_FactoryCalibration";

            internal const string SysStatusDiag_FieldCalibration = "SysStatusDiag_FieldCalibration";

            internal const string SysStatusDiag_FieldCalReferenceInstalled = "SysStatusDiag_FieldCalReferenceInstalled";

            internal const string SysStatusDiag_FieldReference = "SysStatusDiag_FieldReference";

            internal const string SysStatusDiag_Guard = "SysStatusDiag_Guard";

            internal const string SysStatusDiag_IDPROMChecksum = "SysStatusDiag_IDPROMChecksum";

            internal const string SysStatusDiag_MainReference = "SysStatusDiag_MainReference";

            internal const string SysStatusDiag_Status = "SysStatusDiag_Status";

            internal const string SysStatusDiag_SystemStatus = "SysStatusDiag_SystemStatus";

            internal const string TapChanger_CorrectThisNowQuestion = "TapChanger_CorrectThisNowQuestion";

            internal const string TapChanger_NoNeutralPositionDefined = "TapChanger_NoNeutralPositionDefined";

            internal const string TCAR_Wizard_Cancel = "TCAR_Wizard_Cancel";

            internal const string TCAR_Wizard_End = "TCAR_Wizard_End";

            internal const string TCAR_Wizard_Label = "TCAR_Wizard_Label";

            internal const string TCAR_Wizard_MultiRow = "TCAR_Wizard_MultiRow";

            internal const string TCAR_Wizard_OK = "TCAR_Wizard_OK";

            internal const string TCAR_Wizard_OneRowWarning = "TCAR_Wizard_OneRowWarning";

            internal const string TCAR_Wizard_Pivot = "TCAR_Wizard_Pivot";

            internal const string TCAR_Wizard_Position = "TCAR_Wizard_Position";

            internal const string TCAR_Wizard_SingleRow = "TCAR_Wizard_SingleRow";

            internal const string TCAR_Wizard_Start = "TCAR_Wizard_Start";

            internal const string TCAR_Wizard_Step = "TCAR_Wizard_Step";

            internal const string TCAR_Wizard_Test_kV = "TCAR_Wizard_Test_kV";

            internal const string TCAR_Wizard_Test_V = "TCAR_Wizard_Test_V";

            internal const string TCAR_Wizard_Title = "TCAR_Wizard_Title";

            internal const string TCAR_Wizard_Warning1 = "TCAR_Wizard_Warning1";

            internal const string TCAR_Wizard_Warning2 = "TCAR_Wizard_Warning2";

            internal const string TestAdmin_AirTemp = "TestAdmin_AirTemp";

            internal const string TestAdmin_ApparatusTemp = "TestAdmin_ApparatusTemp";

            internal const string TestAdmin_Banner = "TestAdmin_Banner";

            internal const string TestAdmin_Banner2 = "TestAdmin_Banner2";

            internal const string TestAdmin_Banner3 = "TestAdmin_Banner3";

            internal const string TestAdmin_Copies = "TestAdmin_Copies";

            internal const string TestAdmin_CrewSize = "TestAdmin_CrewSize";

            internal const string TestAdmin_DateLastTest = "TestAdmin_DateLastTest";

            internal const string TestAdmin_DateResonatorTested = "TestAdmin_DateResonatorTested";

            internal const string TestAdmin_Duration = "TestAdmin_Duration";

            internal const string TestAdmin_FinalTestConditions = "TestAdmin_FinalTestConditions";

            internal const string TestAdmin_FirmwareVersion = "TestAdmin_FirmwareVersion";

            internal const string TestAdmin_Humidity = "TestAdmin_Humidity";

            internal const string TestAdmin_InitialTestConditions = "TestAdmin_InitialTestConditions";

            internal const string TestAdmin_InsBookNum = "TestAdmin_InsBookNum";

            internal const string TestAdmin_LastSheetNum = "TestAdmin_LastSheetNum";

            internal const string TestAdmin_LineFrequency = "TestAdmin_LineFrequency";

            internal const string TestAdmin_M7100 = "TestAdmin_M7100";

            internal const string TestAdmin_M7200 = "TestAdmin_M7200";

            internal const string TestAdmin_PositionFound = "TestAdmin_PositionFound";

            internal const string TestAdmin_PositionLeft = "TestAdmin_PositionLeft";

            internal const string TestAdmin_PurchaseOrder = "TestAdmin_PurchaseOrder";

            internal const string TestAdmin_Reason = "TestAdmin_Reason";

            internal const string TestAdmin_ResonatorCounter = "TestAdmin_ResonatorCounter";

            internal const string TestAdmin_RetestDate = "TestAdmin_RetestDate";

            internal const string TestAdmin_SFRAVersion = "TestAdmin_SFRAVersion";

            internal const string TestAdmin_SheetNum = "TestAdmin_SheetNum";

            internal const string TestAdmin_TapChanger = "TestAdmin_TapChanger";

            internal const string TestAdmin_TestBay = "TestAdmin_TestBay";

            internal const string TestAdmin_Tester = "TestAdmin_Tester";

            internal const string TestAdmin_TestSetHVMode = "TestAdmin_TestSetHVMode";

            internal const string TestAdmin_TestSetModel = "TestAdmin_TestSetModel";

            internal const string TestAdmin_TestSetSerialNum = "TestAdmin_TestSetSerialNum";

            internal const string TestAdmin_TravelTime = "TestAdmin_TravelTime";

            internal const string TestAdmin_Verified = "TestAdmin_Verified";

            internal const string TestAdmin_VerifyDate = "TestAdmin_VerifyDate";

            internal const string TestAdmin_Weather = "TestAdmin_Weather";

            internal const string TestAdmin_WorkOrder = "TestAdmin_WorkOrder";

            internal const string TestB_CenterConductorVoltageMax = "TestB_CenterConductorVoltageMax";

            internal const string TestB_Crosscheck = "TestB_Crosscheck";

            internal const string TestB_EnergizedTapVoltageMax = "TestB_EnergizedTapVoltageMax";

            internal const string TestBC1C2_BushingDesignation = "TestBC1C2_BushingDesignation";

            internal const string TestBC1C2_Capacitance = "TestBC1C2_Capacitance";

            internal const string TestBC1C2_Conductor = "TestBC1C2_Conductor";

            internal const string TestBC1C2_CorrectedPF = "TestBC1C2_CorrectedPF";

            internal const string TestBC1C2_Correction = "TestBC1C2_Correction";

            internal const string TestBC1C2_EnterCorrectC1TestVoltage = "TestBC1C2_EnterCorrectC1TestVoltage";

            internal const string TestBC1C2_EnterCorrectC2TestVoltage_72kVorLower = "TestBC1C2_EnterCorrectC2TestVoltage_72kVorLower";

            internal const string TestBC1C2_EnterCorrectC2TestVoltage_GreaterThan72kV = "TestBC1C2_EnterCorrectC2TestVoltage_GreaterThan72kV";

            internal const string TestBC1C2_I = "TestBC1C2_I";

            internal const string TestBC1C2_ID = "TestBC1C2_ID";

            internal const string TestBC1C2_Insulation = "TestBC1C2_Insulation";

            internal const string TestBC1C2_Location = "TestBC1C2_Location";

            internal const string TestBC1C2_Loss = "TestBC1C2_Loss";

            internal const string TestBC1C2_MeasuredPF = "TestBC1C2_MeasuredPF";

            internal const string TestBC1C2_MissingBushingNameplateVoltage = "TestBC1C2_MissingBushingNameplateVoltage";

            internal const string TestBC1C2_MissingOrInvalidVoltageInRows = "TestBC1C2_MissingOrInvalidVoltageInRows";

            internal const string TestBC1C2_NPCapPf = "TestBC1C2_NPCapPf";

            internal const string TestBC1C2_NPPF = "TestBC1C2_NPPF";

            internal const string TestBC1C2_Num = "TestBC1C2_Num";

            internal const string TestBC1C2_Results = "TestBC1C2_Results";

            internal const string TestBC1C2_Row = "TestBC1C2_Row";

            internal const string TestBC1C2_SelectDesignatorBeforeTesting = "TestBC1C2_SelectDesignatorBeforeTesting";

            internal const string TestBC1C2_SelectTerminationBeforeTesting = "TestBC1C2_SelectTerminationBeforeTesting";

            internal const string TestBC1C2_Setup = "TestBC1C2_Setup";

            internal const string TestBC1C2_Tap = "TestBC1C2_Tap";

            internal const string TestBC1C2_V = "TestBC1C2_V";

            internal const string TestBC_MissingOrInvalidVoltages_72kVorLower = "TestBC_MissingOrInvalidVoltages_72kVorLower";

            internal const string TestBC_MissingOrInvalidVoltages_GreaterThan72kV = "TestBC_MissingOrInvalidVoltages_GreaterThan72kV";

            internal const string TestBHC_AddTerminationIDOnNameplate = "TestBHC_AddTerminationIDOnNameplate";

            internal const string TestBHC_AmpsHeader = "TestBHC_AmpsHeader";

            internal const string TestBHC_Bushing = "TestBHC_Bushing";

            internal const string TestBHC_BushingDesignation = "TestBHC_BushingDesignation";

            internal const string TestBHC_Conductor = "TestBHC_Conductor";

            internal const string TestBHC_ErrorAll = "TestBHC_ErrorAll";

            internal const string TestBHC_ErrorAnd = "TestBHC_ErrorAnd";

            internal const string TestBHC_ErrorMultipleValue = "TestBHC_ErrorMultipleValue";

            internal const string TestBHC_ErrorSingleValue = "TestBHC_ErrorSingleValue";

            internal const string TestBHC_ErrorSkirt = "TestBHC_ErrorSkirt";

            internal const string TestBHC_GAR = "TestBHC_GAR";

            internal const string TestBHC_GST = "TestBHC_GST";

            internal const string TestBHC_HotCollar = "TestBHC_HotCollar";

            internal const string TestBHC_ID = "TestBHC_ID";

            internal const string TestBHC_Location = "TestBHC_Location";

            internal const string TestBHC_Results = "TestBHC_Results";

            internal const string TestBHC_SerialNum = "TestBHC_SerialNum";

            internal const string TestBHC_Setup = "TestBHC_Setup";

            internal const string TestBHC_SkirtNum = "TestBHC_SkirtNum";

            internal const string TestBHC_TestkV = "TestBHC_TestkV";

            internal const string TestBHC_UST = "TestBHC_UST";

            internal const string TestBHC_VoltageHeader = "TestBHC_VoltageHeader";

            internal const string TestBHC_WattsHeader = "TestBHC_WattsHeader";

            internal const string TestConfLVR_Current = "TestConfLVR_Current";

            internal const string TestConfLVR_ResistanceOut = "TestConfLVR_ResistanceOut";

            internal const string TestConfLVR_SpecimenHeader = "TestConfLVR_SpecimenHeader";

            internal const string TestConfLVR_VoltageOut = "TestConfLVR_VoltageOut";

            internal const string TestDFR_AreYouSureYouWantToChangeTestMode = "TestDFR_AreYouSureYouWantToChangeTestMode";

            internal const string TestDFR_BaselineTrace = "TestDFR_BaselineTrace";

            internal const string TestDFR_Bushing = "TestDFR_Bushing";

            internal const string TestDFR_BushingDesignation = "TestDFR_BushingDesignation";

            internal const string TestDFR_Bushings = "TestDFR_Bushings";

            internal const string TestDFR_CalcLibraryWaitMsg = "TestDFR_CalcLibraryWaitMsg";

            internal const string TestDFR_ChangingTestModeWillInvalidateResults = "TestDFR_ChangingTestModeWillInvalidateResults";

            internal const string TestDFR_CollapseGrid = "TestDFR_CollapseGrid";

            internal const string TestDFR_Conductivity = "TestDFR_Conductivity";

            internal const string TestDFR_CurrentR2 = "TestDFR_CurrentR2";

            internal const string TestDFR_CyclePct = "TestDFR_CyclePct";

            internal const string TestDFR_DeriveHeader = "TestDFR_DeriveHeader";

            internal const string TestDFR_DFRFastDFRPercentOfCycle = "TestDFR_DFRFastDFRPercentOfCycle";

            internal const string TestDFR_Enable = "TestDFR_Enable";

            internal const string TestDFR_EndTemp = "TestDFR_EndTemp";

            internal const string TestDFR_ExpandGrid = "TestDFR_ExpandGrid";

            internal const string TestDFR_FastDFR = "TestDFR_FastDFR";

            internal const string TestDFR_FastTestModeResults = "TestDFR_FastTestModeResults";

            internal const string TestDFR_FitCurve = "TestDFR_FitCurve";

            internal const string TestDFR_FittedCurveLibraryErrorHeaderMsg = "TestDFR_FittedCurveLibraryErrorHeaderMsg";

            internal const string TestDFR_FittedCurveLibraryErrorMsg = "TestDFR_FittedCurveLibraryErrorMsg";

            internal const string TestDFR_Frequencies = "TestDFR_Frequencies";

            internal const string TestDFR_FrequencyAndUnitLabel = "TestDFR_FrequencyAndUnitLabel";

            internal const string TestDFR_FrequencyLabel = "TestDFR_FrequencyLabel";

            internal const string TestDFR_FrequencyUnitLabel = "TestDFR_FrequencyUnitLabel";

            internal const string TestDFR_GeomCapHeader = "TestDFR_GeomCapHeader";

            internal const string TestDFR_GeomCapTip = "TestDFR_GeomCapTip";

            internal const string TestDFR_GeometryGroup = "TestDFR_GeometryGroup";

            internal const string TestDFR_GetMatLabHere = "TestDFR_GetMatLabHere";

            internal const string TestDFR_InsertFrequencyTip = "TestDFR_InsertFrequencyTip";

            internal const string TestDFR_InsulatingFluidGroup = "TestDFR_InsulatingFluidGroup";

            internal const string TestDFR_InsulationHeader = "TestDFR_InsulationHeader";

            internal const string TestDFR_InterpolatedPFLabel = "TestDFR_InterpolatedPFLabel";

            internal const string TestDFR_InvalidDerivationModeMsg = "TestDFR_InvalidDerivationModeMsg";

            internal const string TestDFR_InvalidResultsContinueMsg = "TestDFR_InvalidResultsContinueMsg";

            internal const string TestDFR_Lab = "TestDFR_Lab";

            internal const string TestDFR_LinkAnalyze = "TestDFR_LinkAnalyze";

            internal const string TestDFR_LinkPlot = "TestDFR_LinkPlot";

            internal const string TestDFR_LinkSetup = "TestDFR_LinkSetup";

            internal const string TestDFR_LinkTable = "TestDFR_LinkTable";

            internal const string TestDFR_LookupCurve = "TestDFR_LookupCurve";

            internal const string TestDFR_MatLabMissingMsg = "TestDFR_MatLabMissingMsg";

            internal const string TestDFR_MaxMeasurementRange_Channel = "TestDFR_MaxMeasurementRange_Channel";

            internal const string TestDFR_MeasurementDataHeader = "TestDFR_MeasurementDataHeader";

            internal const string TestDFR_Misc = "TestDFR_Misc";

            internal const string TestDFR_Miscellaneous = "TestDFR_Miscellaneous";

            internal const string TestDFR_ModelInputsHeader = "TestDFR_ModelInputsHeader";

            internal const string TestDFR_Moisture = "TestDFR_Moisture";

            internal const string TestDFR_MoistureAnalysisWarning = "TestDFR_MoistureAnalysisWarning";

            internal const string TestDFR_MsgInvalidVoltage = "TestDFR_MsgInvalidVoltage";

            internal const string TestDFR_None = "TestDFR_None";

            internal const string TestDFR_NoOverlay = "TestDFR_NoOverlay";

            internal const string TestDFR_NormalTestModeResults = "TestDFR_NormalTestModeResults";

            internal const string TestDFR_OpenFileInvalidDtaMsg = "TestDFR_OpenFileInvalidDtaMsg";

            internal const string TestDFR_OpenFileOverlayTitle = "TestDFR_OpenFileOverlayTitle";

            internal const string TestDFR_OpenOverlayFile = "TestDFR_OpenOverlayFile";

            internal const string TestDFR_OutOfRangeLMWA = "TestDFR_OutOfRangeLMWA";

            internal const string TestDFR_Overall = "TestDFR_Overall";

            internal const string TestDFR_OverlayTrace = "TestDFR_OverlayTrace";

            internal const string TestDFR_ParameterHeader = "TestDFR_ParameterHeader";

            internal const string TestDFR_ParameterValidationMsg = "TestDFR_ParameterValidationMsg";

            internal const string TestDFR_PFPct = "TestDFR_PFPct";

            internal const string TestDFR_ResultPlotLegend = "TestDFR_ResultPlotLegend";

            internal const string TestDFR_RowLabel = "TestDFR_RowLabel";

            internal const string TestDFR_SelectBaselineTip = "TestDFR_SelectBaselineTip";

            internal const string TestDFR_SelectOverlayTip = "TestDFR_SelectOverlayTip";

            internal const string TestDFR_SelectTestLabel = "TestDFR_SelectTestLabel";

            internal const string TestDFR_SetupHeader = "TestDFR_SetupHeader";

            internal const string TestDFR_SolidInsulationGroup = "TestDFR_SolidInsulationGroup";

            internal const string TestDFR_StartFrequencyHeader = "TestDFR_StartFrequencyHeader";

            internal const string TestDFR_StartTemp = "TestDFR_StartTemp";

            internal const string TestDFR_StopFrequencyHeader = "TestDFR_StopFrequencyHeader";

            internal const string TestDFR_Temperature = "TestDFR_Temperature";

            internal const string TestDFR_TemperatureHeader = "TestDFR_TemperatureHeader";

            internal const string TestDFR_TestLeads = "TestDFR_TestLeads";

            internal const string TestDFR_ThisFile = "TestDFR_ThisFile";

            internal const string TestDFR_TimeEstimate = "TestDFR_TimeEstimate";

            internal const string TestDFR_ValueHeader = "TestDFR_ValueHeader";

            internal const string TestDFR_Voltage = "TestDFR_Voltage";

            internal const string TestDFR_VoltageR2 = "TestDFR_VoltageR2";

            internal const string TestDFR_Waveform = "TestDFR_Waveform";

            internal const string TestDFR_XFactorAtYHertz = "TestDFR_XFactorAtYHertz";

            internal const string TestDGA_CombGas = "TestDGA_CombGas";

            internal const string TestDGA_ConfirmDelete = "TestDGA_ConfirmDelete";

            internal const string TestDGA_EstTSG = "TestDGA_EstTSG";

            internal const string TestDGA_SampleLoc = "TestDGA_SampleLoc";

            internal const string TestDGA_TopOilTemp = "TestDGA_TopOilTemp";

            internal const string TestDGA_TotalGas = "TestDGA_TotalGas";

            internal const string TestExCur_ActualkV = "TestExCur_ActualkV";

            internal const string TestExCur_Amps = "TestExCur_Amps";

            internal const string TestExCur_ConnSetup = "TestExCur_ConnSetup";

            internal const string TestExCur_IncludeInPlot = "TestExCur_IncludeInPlot";

            internal const string TestExCur_LC = "TestExCur_LC";

            internal const string TestExCur_mAmpsUnit = "TestExCur_mAmpsUnit";

            internal const string TestExCur_mWatts = "TestExCur_mWatts";

            internal const string TestExCur_mWattsUnit = "TestExCur_mWattsUnit";

            internal const string TestExCur_Phase = "TestExCur_Phase";

            internal const string TestExCur_PhaseConn = "TestExCur_PhaseConn";

            internal const string TestExCur_ShowReferences10kV = "TestExCur_ShowReferences10kV";

            internal const string TestExCur_Watts = "TestExCur_Watts";

            internal const string TestExCur_WindingId = "TestExCur_WindingId";

            internal const string TestExCur_WindingTap = "TestExCur_WindingTap";

            internal const string TestFDS_CannotAddOperatingFrequencyMsg = "TestFDS_CannotAddOperatingFrequencyMsg";

            internal const string TestFDS_Current = "TestFDS_Current";

            internal const string TestFDS_EnergizeHeader = "TestFDS_EnergizeHeader";

            internal const string TestFDS_LabelHeader = "TestFDS_LabelHeader";

            internal const string TestFDS_LinkPlot = "TestFDS_LinkPlot";

            internal const string TestFDS_LinkSetup = "TestFDS_LinkSetup";

            internal const string TestFDS_LinkTable = "TestFDS_LinkTable";

            internal const string TestFDS_MeasureHeader = "TestFDS_MeasureHeader";

            internal const string TestFDS_PF = "TestFDS_PF";

            internal const string TestFDS_SelectTestLabel = "TestFDS_SelectTestLabel";

            internal const string TestFDS_StartFrequencyHeader = "TestFDS_StartFrequencyHeader";

            internal const string TestFDS_StartOrStopFrequencyOutOfRange = "TestFDS_StartOrStopFrequencyOutOfRange";

            internal const string TestFDS_StopFrequencyHeader = "TestFDS_StopFrequencyHeader";

            internal const string TestFDS_TestCompletedHeader = "TestFDS_TestCompletedHeader";

            internal const string TestFDS_TestkVMustBeXtoY = "TestFDS_TestkVMustBeXtoY";

            internal const string TestFDS_TestV = "TestFDS_TestV";

            internal const string TestFDS_VoltageXToYForFrequencyXtoY = "TestFDS_VoltageXToYForFrequencyXtoY";

            internal const string TestHist_NoBushingTests = "TestHist_NoBushingTests";

            internal const string TestHist_NoCapacitorTests = "TestHist_NoCapacitorTests";

            internal const string TestHist_NoContactResistanceTests = "TestHist_NoContactResistanceTests";

            internal const string TestHist_NoDfrTests = "TestHist_NoDfrTests";

            internal const string TestHist_NoDiagnosticTests = "TestHist_NoDiagnosticTests";

            internal const string TestHist_NoExcitingCurrentTests = "TestHist_NoExcitingCurrentTests";

            internal const string TestHist_NoHotCollarTests = "TestHist_NoHotCollarTests";

            internal const string TestHist_NoInsulationFluidTests = "TestHist_NoInsulationFluidTests";

            internal const string TestHist_NoLVTTRatioTests = "TestHist_NoLVTTRatioTests";

            internal const string TestHist_NoObsaroRatioTests = "TestHist_NoObsaroRatioTests";

            internal const string TestHist_NoOverallTests = "TestHist_NoOverallTests";

            internal const string TestHist_NoSurgeArresterTests = "TestHist_NoSurgeArresterTests";

            internal const string TestHist_NoTerminationTests = "TestHist_NoTerminationTests";

            internal const string TestHist_NoTurnsRatioTests = "TestHist_NoTurnsRatioTests";

            internal const string TestKneepoint_Current = "TestKneepoint_Current";

            internal const string TestKneepoint_MsgInvalidCurrent = "TestKneepoint_MsgInvalidCurrent";

            internal const string TestKneepoint_MsgInvalidVoltage = "TestKneepoint_MsgInvalidVoltage";

            internal const string TestM7WindingResistance_Current = "TestM7WindingResistance_Current";

            internal const string TestM7WindingResistance_Delta = "TestM7WindingResistance_Delta";

            internal const string TestM7WindingResistance_LinkCommon = "TestM7WindingResistance_LinkCommon";

            internal const string TestM7WindingResistance_LinkFirstTerminals = "TestM7WindingResistance_LinkFirstTerminals";

            internal const string TestM7WindingResistance_LinkHVWinding = "TestM7WindingResistance_LinkHVWinding";

            internal const string TestM7WindingResistance_LinkLVWinding = "TestM7WindingResistance_LinkLVWinding";

            internal const string TestM7WindingResistance_LinkSecondTerminals = "TestM7WindingResistance_LinkSecondTerminals";

            internal const string TestM7WindingResistance_LinkSeries = "TestM7WindingResistance_LinkSeries";

            internal const string TestM7WindingResistance_LinkTVWinding = "TestM7WindingResistance_LinkTVWinding";

            internal const string TestM7WindingResistance_NeutralConn = "TestM7WindingResistance_NeutralConn";

            internal const string TestM7WindingResistance_NeutralPrimeConn = "TestM7WindingResistance_NeutralPrimeConn";

            internal const string TestM7WindingResistance_PhAConn = "TestM7WindingResistance_PhAConn";

            internal const string TestM7WindingResistance_PhAPrimeConn = "TestM7WindingResistance_PhAPrimeConn";

            internal const string TestM7WindingResistance_PhBConn = "TestM7WindingResistance_PhBConn";

            internal const string TestM7WindingResistance_PhBPrimeConn = "TestM7WindingResistance_PhBPrimeConn";

            internal const string TestM7WindingResistance_PhCConn = "TestM7WindingResistance_PhCConn";

            internal const string TestM7WindingResistance_PhCPrimeConn = "TestM7WindingResistance_PhCPrimeConn";

            internal const string TestM7WindingResistance_Plot = "TestM7WindingResistance_Plot";

            internal const string TestM7WindingResistance_R = "TestM7WindingResistance_R";

            internal const string TestM7WindingResistance_Results = "TestM7WindingResistance_Results";

            internal const string TestM7WindingResistance_RTCF = "TestM7WindingResistance_RTCF";

            internal const string TestM7WindingResistance_Setup = "TestM7WindingResistance_Setup";

            internal const string TestM7WindingResistance_TemperatureRise = "TestM7WindingResistance_TemperatureRise";

            internal const string TestM7WindingResistance_WindingMaterial = "TestM7WindingResistance_WindingMaterial";

            internal const string TestMisc_Connection = "TestMisc_Connection";

            internal const string TestMisc_CoreGround = "TestMisc_CoreGround";

            internal const string TestMisc_InsResistance = "TestMisc_InsResistance";

            internal const string TestMisc_Manufacturer = "TestMisc_Manufacturer";

            internal const string TestMisc_Mohms = "TestMisc_Mohms";

            internal const string TestMisc_PI = "TestMisc_PI";

            internal const string TestMisc_SerialNum = "TestMisc_SerialNum";

            internal const string TestMisc_T1 = "TestMisc_T1";

            internal const string TestMisc_T2 = "TestMisc_T2";

            internal const string TestMisc_Volts = "TestMisc_Volts";

            internal const string TestOilQual_ASTMD1816 = "TestOilQual_ASTMD1816";

            internal const string TestOilQual_ASTMD877 = "TestOilQual_ASTMD877";

            internal const string TestOilQual_Color = "TestOilQual_Color";

            internal const string TestOilQual_ConfirmDelete = "TestOilQual_ConfirmDelete";

            internal const string TestOilQual_IFT = "TestOilQual_IFT";

            internal const string TestOilQual_NeutralNo = "TestOilQual_NeutralNo";

            internal const string TestOilQual_PartMl = "TestOilQual_PartMl";

            internal const string TestOilQual_PctPF100C = "TestOilQual_PctPF100C";

            internal const string TestOilQual_PctPF25C = "TestOilQual_PctPF25C";

            internal const string TestOilQual_SampleLoc = "TestOilQual_SampleLoc";

            internal const string TestOilQual_SpecGravity = "TestOilQual_SpecGravity";

            internal const string TestOilQual_WaterContent = "TestOilQual_WaterContent";

            internal const string TestOltcDRM_MeasuredValue = "TestOltcDRM_MeasuredValue";

            internal const string TestOltcDRM_PhaseXMeasurementUnits = "TestOltcDRM_PhaseXMeasurementUnits";

            internal const string TestOltcDRM_TapChangerPosition = "TestOltcDRM_TapChangerPosition";

            internal const string TestOltcDRM_TimeMilliSeconds = "TestOltcDRM_TimeMilliSeconds";

            internal const string TestPlan_AddTest = "TestPlan_AddTest";

            internal const string TestPlan_DC_VoltageOutOfRange = "TestPlan_DC_VoltageOutOfRange";

            internal const string TestPlan_DeleteTest = "TestPlan_DeleteTest";

            internal const string TestPlan_HV_kVOutOfRange = "TestPlan_HV_kVOutOfRange";

            internal const string TestPlan_LineSyncExternalSource = "TestPlan_LineSyncExternalSource";

            internal const string TestPlan_LV_AmpsOutOfRange = "TestPlan_LV_AmpsOutOfRange";

            internal const string TestPlan_LV_VoltsOutOfRange = "TestPlan_LV_VoltsOutOfRange";

            internal const string TestPlan_MustSpecifyDETCPosition = "TestPlan_MustSpecifyDETCPosition";

            internal const string TestPlan_MustSpecifyOLTCPosition = "TestPlan_MustSpecifyOLTCPosition";

            internal const string TestPlan_PhasorDiagramRequired = "TestPlan_PhasorDiagramRequired";

            internal const string TestPlan_PleaseCorrectRow = "TestPlan_PleaseCorrectRow";

            internal const string TestPlan_PleaseCorrectRows = "TestPlan_PleaseCorrectRows";

            internal const string TestPlan_ProblemsFound = "TestPlan_ProblemsFound";

            internal const string TestPlanArrest_Amps = "TestPlanArrest_Amps";

            internal const string TestPlanArrest_Arresters = "TestPlanArrest_Arresters";

            internal const string TestPlanArrest_ConfirmDelete = "TestPlanArrest_ConfirmDelete";

            internal const string TestPlanArrest_Location = "TestPlanArrest_Location";

            internal const string TestPlanArrest_Manufacturer = "TestPlanArrest_Manufacturer";

            internal const string TestPlanArrest_MultipleInvalid = "TestPlanArrest_MultipleInvalid";

            internal const string TestPlanArrest_NoArrestersDefined = "TestPlanArrest_NoArrestersDefined";

            internal const string TestPlanArrest_NoTestRowsAdded = "TestPlanArrest_NoTestRowsAdded";

            internal const string TestPlanArrest_Num = "TestPlanArrest_Num";

            internal const string TestPlanArrest_OneInvalid = "TestPlanArrest_OneInvalid";

            internal const string TestPlanArrest_RatedV = "TestPlanArrest_RatedV";

            internal const string TestPlanArrest_Results = "TestPlanArrest_Results";

            internal const string TestPlanArrest_SelectPhaseToAdd = "TestPlanArrest_SelectPhaseToAdd";

            internal const string TestPlanArrest_SerialNumber = "TestPlanArrest_SerialNumber";

            internal const string TestPlanArrest_StackOrder = "TestPlanArrest_StackOrder";

            internal const string TestPlanArrest_TestMode = "TestPlanArrest_TestMode";

            internal const string TestPlanArrest_TestTV = "TestPlanArrest_TestTV";

            internal const string TestPlanArrest_Watts = "TestPlanArrest_Watts";

            internal const string TestPlanArrestSO_MultipleInvalid = "TestPlanArrestSO_MultipleInvalid";

            internal const string TestPlanArrestSO_OneInvalid = "TestPlanArrestSO_OneInvalid";

            internal const string TestPlanCapacitor_Capacitor = "TestPlanCapacitor_Capacitor";

            internal const string TestPlanCapacitor_CorrectedPF = "TestPlanCapacitor_CorrectedPF";

            internal const string TestPlanCapacitor_ID = "TestPlanCapacitor_ID";

            internal const string TestPlanCapacitor_mA = "TestPlanCapacitor_mA";

            internal const string TestPlanCapacitor_MeasuredCapacitance = "TestPlanCapacitor_MeasuredCapacitance";

            internal const string TestPlanCapacitor_MeasuredPF = "TestPlanCapacitor_MeasuredPF";

            internal const string TestPlanCapacitor_MultipleMissingIDs = "TestPlanCapacitor_MultipleMissingIDs";

            internal const string TestPlanCapacitor_MultipleMissingPhases = "TestPlanCapacitor_MultipleMissingPhases";

            internal const string TestPlanCapacitor_MultipleMissingVoltages = "TestPlanCapacitor_MultipleMissingVoltages";

            internal const string TestPlanCapacitor_Nameplate = "TestPlanCapacitor_Nameplate";

            internal const string TestPlanCapacitor_NameplateCapacitance = "TestPlanCapacitor_NameplateCapacitance";

            internal const string TestPlanCapacitor_NameplatePF = "TestPlanCapacitor_NameplatePF";

            internal const string TestPlanCapacitor_OneMissingID = "TestPlanCapacitor_OneMissingID";

            internal const string TestPlanCapacitor_OneMissingPhase = "TestPlanCapacitor_OneMissingPhase";

            internal const string TestPlanCapacitor_OneMissingVoltage = "TestPlanCapacitor_OneMissingVoltage";

            internal const string TestPlanCapacitor_Phase = "TestPlanCapacitor_Phase";

            internal const string TestPlanCapacitor_PowerFactor = "TestPlanCapacitor_PowerFactor";

            internal const string TestPlanCapacitor_Results = "TestPlanCapacitor_Results";

            internal const string TestPlanCapacitor_RowNumber = "TestPlanCapacitor_RowNumber";

            internal const string TestPlanCapacitor_SerialNumber = "TestPlanCapacitor_SerialNumber";

            internal const string TestPlanCapacitor_TestkV = "TestPlanCapacitor_TestkV";

            internal const string TestPlanCapacitor_Watts = "TestPlanCapacitor_Watts";

            internal const string TestPlanCTTR_Banner = "TestPlanCTTR_Banner";

            internal const string TestPlanDemag_AmpsDC = "TestPlanDemag_AmpsDC";

            internal const string TestPlanDemag_Completed = "TestPlanDemag_Completed";

            internal const string TestPlanDemag_ContinueDemagBtn = "TestPlanDemag_ContinueDemagBtn";

            internal const string TestPlanDemag_EnterValueThenRetry = "TestPlanDemag_EnterValueThenRetry";

            internal const string TestPlanDemag_F2Dialog_Run = "TestPlanDemag_F2Dialog_Run";

            internal const string TestPlanDemag_F2Dialog_SingleRowExample = "TestPlanDemag_F2Dialog_SingleRowExample";

            internal const string TestPlanDemag_F2Dialog_Title = "TestPlanDemag_F2Dialog_Title";

            internal const string TestPlanDemag_Label = "TestPlanDemag_Label";

            internal const string TestPlanDemag_Label_AC_V = "TestPlanDemag_Label_AC_V";

            internal const string TestPlanDemag_Label_DC_I = "TestPlanDemag_Label_DC_I";

            internal const string TestPlanDemag_MissingRatedkV = "TestPlanDemag_MissingRatedkV";

            internal const string TestPlanDemag_NameplateConfigurationNotSet = "TestPlanDemag_NameplateConfigurationNotSet";

            internal const string TestPlanDemag_PerformDemagBtn = "TestPlanDemag_PerformDemagBtn";

            internal const string TestPlanDemag_StopDemagBtn = "TestPlanDemag_StopDemagBtn";

            internal const string TestPlanDemag_TestLeadsCannotBeSame = "TestPlanDemag_TestLeadsCannotBeSame";

            internal const string TestPlanDemag_TestLeadsNotSelected = "TestPlanDemag_TestLeadsNotSelected";

            internal const string TestPlanDemag_VoltsAC = "TestPlanDemag_VoltsAC";

            internal const string TestPlanDemag_VoltsDC = "TestPlanDemag_VoltsDC";

            internal const string TestPlanDiag_Amps = "TestPlanDiag_Amps";

            internal const string TestPlanDiag_Banner = "TestPlanDiag_Banner";

            internal const string TestPlanDiag_ConfirmDelete = "TestPlanDiag_ConfirmDelete";

            internal const string TestPlanDiag_CorrectedPF = "TestPlanDiag_CorrectedPF";

            internal const string TestPlanDiag_Energize = "TestPlanDiag_Energize";

            internal const string TestPlanDiag_ErrorAll = "TestPlanDiag_ErrorAll";

            internal const string TestPlanDiag_ErrorAnd = "TestPlanDiag_ErrorAnd";

            internal const string TestPlanDiag_ErrorCircuit = "TestPlanDiag_ErrorCircuit";

            internal const string TestPlanDiag_ErrorTwoValues = "TestPlanDiag_ErrorTwoValues";

            internal const string TestPlanDiag_M4100Mode = "TestPlanDiag_M4100Mode";

            internal const string TestPlanDiag_Measure = "TestPlanDiag_Measure";

            internal const string TestPlanDiag_MeasuredPF = "TestPlanDiag_MeasuredPF";

            internal const string TestPlanDiag_Num = "TestPlanDiag_Num";

            internal const string TestPlanDiag_Results = "TestPlanDiag_Results";

            internal const string TestPlanDiag_Setup = "TestPlanDiag_Setup";

            internal const string TestPlanDiag_Specimen = "TestPlanDiag_Specimen";

            internal const string TestPlanDiag_Watts = "TestPlanDiag_Watts";

            internal const string TestPlanDR_Accuracy = "TestPlanDR_Accuracy";

            internal const string TestPlanDR_AccuracyOnePointTwo = "TestPlanDR_AccuracyOnePointTwo";

            internal const string TestPlanDR_AccuracyZeroPointThree = "TestPlanDR_AccuracyZeroPointThree";

            internal const string TestPlanDR_Cal = "TestPlanDR_Cal";

            internal const string TestPlanDR_ChangeAllVoltsTitle = "TestPlanDR_ChangeAllVoltsTitle";

            internal const string TestPlanDR_ChangeTestV = "TestPlanDR_ChangeTestV";

            internal const string TestPlanDR_ConfirmDelete = "TestPlanDR_ConfirmDelete";

            internal const string TestPlanDR_ConnectionsBanner = "TestPlanDR_ConnectionsBanner";

            internal const string TestPlanDR_Conns = "TestPlanDR_Conns";

            internal const string TestPlanDR_Continue = "TestPlanDR_Continue";

            internal const string TestPlanDR_Inputs = "TestPlanDR_Inputs";

            internal const string TestPlanDR_MaxLimit = "TestPlanDR_MaxLimit";

            internal const string TestPlanDR_MinLimit = "TestPlanDR_MinLimit";

            internal const string TestPlanDR_MissingOneAmpsValue = "TestPlanDR_MissingOneAmpsValue";

            internal const string TestPlanDR_MissingOneVoltage = "TestPlanDR_MissingOneVoltage";

            internal const string TestPlanDR_MissingTrueCap = "TestPlanDR_MissingTrueCap";

            internal const string TestPlanDR_MustSpecifyNameplateWindings = "TestPlanDR_MustSpecifyNameplateWindings";

            internal const string TestPlanDR_NameplateAmps = "TestPlanDR_NameplateAmps";

            internal const string TestPlanDR_NoVoltNoCalc = "TestPlanDR_NoVoltNoCalc";

            internal const string TestPlanDR_NPVolts = "TestPlanDR_NPVolts";

            internal const string TestPlanDR_Num = "TestPlanDR_Num";

            internal const string TestPlanDR_PercentDeviation = "TestPlanDR_PercentDeviation";

            internal const string TestPlanDR_PercentDeviationLabel = "TestPlanDR_PercentDeviationLabel";

            internal const string TestPlanDR_PhaseID = "TestPlanDR_PhaseID";

            internal const string TestPlanDR_ProblemsFoundInRows = "TestPlanDR_ProblemsFoundInRows";

            internal const string TestPlanDR_Ratio = "TestPlanDR_Ratio";

            internal const string TestPlanDR_RatioLabel = "TestPlanDR_RatioLabel";

            internal const string TestPlanDR_Results = "TestPlanDR_Results";

            internal const string TestPlanDR_RunRatioTest = "TestPlanDR_RunRatioTest";

            internal const string TestPlanDR_SameTapChangerSettings = "TestPlanDR_SameTapChangerSettings";

            internal const string TestPlanDR_SelectTestPhases = "TestPlanDR_SelectTestPhases";

            internal const string TestPlanDR_Tap = "TestPlanDR_Tap";

            internal const string TestPlanDR_TestkVMissing = "TestPlanDR_TestkVMissing";

            internal const string TestPlanDR_Var = "TestPlanDR_Var";

            internal const string TestPlanDR_VRMissingkV = "TestPlanDR_VRMissingkV";

            internal const string TestPlanDR_VRMissingVoltage = "TestPlanDR_VRMissingVoltage";

            internal const string TestPlanDR_WCapacitance = "TestPlanDR_WCapacitance";

            internal const string TestPlanDR_WindingID = "TestPlanDR_WindingID";

            internal const string TestPlanExcitationCurrent_TestNotSupportedForWindings = "TestPlanExcitationCurrent_TestNotSupportedForWindings";

            internal const string TestPlanHist_Banner = "TestPlanHist_Banner";

            internal const string TestPlanHist_BreakerCR = "TestPlanHist_BreakerCR";

            internal const string TestPlanHist_BushingOrInsulation = "TestPlanHist_BushingOrInsulation";

            internal const string TestPlanHist_Capacitance = "TestPlanHist_Capacitance";

            internal const string TestPlanHist_Capacitor = "TestPlanHist_Capacitor";

            internal const string TestPlanHist_CapCorrected = "TestPlanHist_CapCorrected";

            internal const string TestPlanHist_CapMeasured = "TestPlanHist_CapMeasured";

            internal const string TestPlanHist_ConfigurableCR = "TestPlanHist_ConfigurableCR";

            internal const string TestPlanHist_ConfigurablePF = "TestPlanHist_ConfigurablePF";

            internal const string TestPlanHist_Current = "TestPlanHist_Current";

            internal const string TestPlanHist_Date = "TestPlanHist_Date";

            internal const string TestPlanHist_DisplayFor = "TestPlanHist_DisplayFor";

            internal const string TestPlanHist_ExcitingCurrent = "TestPlanHist_ExcitingCurrent";

            internal const string TestPlanHist_ExternalReference = "TestPlanHist_ExternalReference";

            internal const string TestPlanHist_HotCollar = "TestPlanHist_HotCollar";

            internal const string TestPlanHist_ID = "TestPlanHist_ID";

            internal const string TestPlanHist_InsulationFluid = "TestPlanHist_InsulationFluid";

            internal const string TestPlanHist_Label = "TestPlanHist_Label";

            internal const string TestPlanHist_LC = "TestPlanHist_LC";

            internal const string TestPlanHist_Mfg = "TestPlanHist_Mfg";

            internal const string TestPlanHist_MiscOverall = "TestPlanHist_MiscOverall";

            internal const string TestPlanHist_Mode = "TestPlanHist_Mode";

            internal const string TestPlanHist_ObsaroRatio = "TestPlanHist_ObsaroRatio";

            internal const string TestPlanHist_Overall = "TestPlanHist_Overall";

            internal const string TestPlanHist_PoleOrInsulation = "TestPlanHist_PoleOrInsulation";

            internal const string TestPlanHist_Power = "TestPlanHist_Power";

            internal const string TestPlanHist_RatedV = "TestPlanHist_RatedV";

            internal const string TestPlanHist_Resistance = "TestPlanHist_Resistance";

            internal const string TestPlanHist_Results = "TestPlanHist_Results";

            internal const string TestPlanHist_RM = "TestPlanHist_RM";

            internal const string TestPlanHist_SelBushing = "TestPlanHist_SelBushing";

            internal const string TestPlanHist_SelCapacitor = "TestPlanHist_SelCapacitor";

            internal const string TestPlanHist_SelLocation = "TestPlanHist_SelLocation";

            internal const string TestPlanHist_SelTaps = "TestPlanHist_SelTaps";

            internal const string TestPlanHist_SerNum = "TestPlanHist_SerNum";

            internal const string TestPlanHist_ShowTestForDate = "TestPlanHist_ShowTestForDate";

            internal const string TestPlanHist_Skirt = "TestPlanHist_Skirt";

            internal const string TestPlanHist_Specimen = "TestPlanHist_Specimen";

            internal const string TestPlanHist_SurgeArrester = "TestPlanHist_SurgeArrester";

            internal const string TestPlanHist_Temp = "TestPlanHist_Temp";

            internal const string TestPlanHist_Termination = "TestPlanHist_Termination";

            internal const string TestPlanHist_TerminationOrInsulation = "TestPlanHist_TerminationOrInsulation";

            internal const string TestPlanHist_TestRow = "TestPlanHist_TestRow";

            internal const string TestPlanHist_TurnsRatio = "TestPlanHist_TurnsRatio";

            internal const string TestPlanInsFluid_Amps = "TestPlanInsFluid_Amps";

            internal const string TestPlanInsFluid_CombinedGas = "TestPlanInsFluid_CombinedGas";

            internal const string TestPlanInsFluid_ConfirmDelete = "TestPlanInsFluid_ConfirmDelete";

            internal const string TestPlanInsFluid_Correction = "TestPlanInsFluid_Correction";

            internal const string TestPlanInsFluid_ErrorAll = "TestPlanInsFluid_ErrorAll";

            internal const string TestPlanInsFluid_ErrorAnd = "TestPlanInsFluid_ErrorAnd";

            internal const string TestPlanInsFluid_ErrorLocation = "TestPlanInsFluid_ErrorLocation";

            internal const string TestPlanInsFluid_ErrorMultipleValue = "TestPlanInsFluid_ErrorMultipleValue";

            internal const string TestPlanInsFluid_ErrorSingleValue = "TestPlanInsFluid_ErrorSingleValue";

            internal const string TestPlanInsFluid_ErrorTemp = "TestPlanInsFluid_ErrorTemp";

            internal const string TestPlanInsFluid_ErrorTestKV = "TestPlanInsFluid_ErrorTestKV";

            internal const string TestPlanInsFluid_Inputs = "TestPlanInsFluid_Inputs";

            internal const string TestPlanInsFluid_Num = "TestPlanInsFluid_Num";

            internal const string TestPlanInsFluid_O2Content = "TestPlanInsFluid_O2Content";

            internal const string TestPlanInsFluid_PFCorrected = "TestPlanInsFluid_PFCorrected";

            internal const string TestPlanInsFluid_PFMeasured = "TestPlanInsFluid_PFMeasured";

            internal const string TestPlanInsFluid_Results = "TestPlanInsFluid_Results";

            internal const string TestPlanInsFluid_SampleLoc = "TestPlanInsFluid_SampleLoc";

            internal const string TestPlanInsFluid_Temp = "TestPlanInsFluid_Temp";

            internal const string TestPlanInsFluid_TestV = "TestPlanInsFluid_TestV";

            internal const string TestPlanInsFluid_Watts = "TestPlanInsFluid_Watts";

            internal const string TestPlanLabel_ACVoltage = "TestPlanLabel_ACVoltage";

            internal const string TestPlanLabel_Circuit = "TestPlanLabel_Circuit";

            internal const string TestPlanLabel_Current = "TestPlanLabel_Current";

            internal const string TestPlanLabel_DCVoltage = "TestPlanLabel_DCVoltage";

            internal const string TestPlanLabel_Frequency = "TestPlanLabel_Frequency";

            internal const string TestPlanLabel_Heading = "TestPlanLabel_Heading";

            internal const string TestPlanLabel_MaxVoltage = "TestPlanLabel_MaxVoltage";

            internal const string TestPlanLabel_NoDfrTests = "TestPlanLabel_NoDfrTests";

            internal const string TestPlanLabel_TargetFrequency = "TestPlanLabel_TargetFrequency";

            internal const string TestPlanLabel_TestType = "TestPlanLabel_TestType";

            internal const string TestPlanLabel_Voltage = "TestPlanLabel_Voltage";

            internal const string TestPlanLabel_YesPercentOfCycle = "TestPlanLabel_YesPercentOfCycle";

            internal const string TestPlanList_ConductedThisSess = "TestPlanList_ConductedThisSess";

            internal const string TestPlanList_Names = "TestPlanList_Names";

            internal const string TestPlanList_SessionsWithResults = "TestPlanList_SessionsWithResults";

            internal const string TestPlanList_SweepFrequencyResponseAnalyzer = "TestPlanList_SweepFrequencyResponseAnalyzer";

            internal const string TestPlanLReact_3PhaseEquivalent = "TestPlanLReact_3PhaseEquivalent";

            internal const string TestPlanLReact_BenchAvg = "TestPlanLReact_BenchAvg";

            internal const string TestPlanLReact_BenchChange = "TestPlanLReact_BenchChange";

            internal const string TestPlanLReact_Benchmark = "TestPlanLReact_Benchmark";

            internal const string TestPlanLReact_Current = "TestPlanLReact_Current";

            internal const string TestPlanLReact_DefaultRecommendedAmps = "TestPlanLReact_DefaultRecommendedAmps";

            internal const string TestPlanLReact_Inductance = "TestPlanLReact_Inductance";

            internal const string TestPlanLReact_MissingConfigOrNumPhases = "TestPlanLReact_MissingConfigOrNumPhases";

            internal const string TestPlanLReact_MustSelectTapChanger = "TestPlanLReact_MustSelectTapChanger";

            internal const string TestPlanLReact_NoLRRecords = "TestPlanLReact_NoLRRecords";

            internal const string TestPlanLReact_PctReactance = "TestPlanLReact_PctReactance";

            internal const string TestPlanLReact_PerPhaseDelta = "TestPlanLReact_PerPhaseDelta";

            internal const string TestPlanLReact_PerPhaseTest = "TestPlanLReact_PerPhaseTest";

            internal const string TestPlanLReact_PerPhaseWye = "TestPlanLReact_PerPhaseWye";

            internal const string TestPlanLReact_Phase = "TestPlanLReact_Phase";

            internal const string TestPlanLReact_Reactance = "TestPlanLReact_Reactance";

            internal const string TestPlanLReact_ReactanceTitle = "TestPlanLReact_ReactanceTitle";

            internal const string TestPlanLReact_RecommendedAmps = "TestPlanLReact_RecommendedAmps";

            internal const string TestPlanLReact_Resistance = "TestPlanLReact_Resistance";

            internal const string TestPlanLReact_Results = "TestPlanLReact_Results";

            internal const string TestPlanLReact_Setup = "TestPlanLReact_Setup";

            internal const string TestPlanLReact_SinglePhase = "TestPlanLReact_SinglePhase";

            internal const string TestPlanLReact_TapChangerHeading = "TestPlanLReact_TapChangerHeading";

            internal const string TestPlanLReact_TestMode = "TestPlanLReact_TestMode";

            internal const string TestPlanLReact_TestPhase = "TestPlanLReact_TestPhase";

            internal const string TestPlanLReact_ThreePhaseEquivalentTest = "TestPlanLReact_ThreePhaseEquivalentTest";

            internal const string TestPlanLReact_VoltageOut = "TestPlanLReact_VoltageOut";

            internal const string TestPlanLReact_Warning = "TestPlanLReact_Warning";

            internal const string TestPlanLReact_Watts = "TestPlanLReact_Watts";

            internal const string TestPlanMiscOverall_ConfirmDelete = "TestPlanMiscOverall_ConfirmDelete";

            internal const string TestPlanMiscOverall_LineConfiguration = "TestPlanMiscOverall_LineConfiguration";

            internal const string TestPlanMiscOverall_LineConfigurationWarning = "TestPlanMiscOverall_LineConfigurationWarning";

            internal const string TestPlanMiscOverall_TestV = "TestPlanMiscOverall_TestV";

            internal const string TestPlanObsaroDC_10_Minutes = "TestPlanObsaroDC_10_Minutes";

            internal const string TestPlanObsaroDC_1_Minute = "TestPlanObsaroDC_1_Minute";

            internal const string TestPlanObsaroDC_Connected = "TestPlanObsaroDC_Connected";

            internal const string TestPlanObsaroDC_Core = "TestPlanObsaroDC_Core";

            internal const string TestPlanObsaroDC_CoreFrame = "TestPlanObsaroDC_CoreFrame";

            internal const string TestPlanObsaroDC_CoreGroundPos = "TestPlanObsaroDC_CoreGroundPos";

            internal const string TestPlanObsaroDC_Disconnected = "TestPlanObsaroDC_Disconnected";

            internal const string TestPlanObsaroDC_GroundStrap = "TestPlanObsaroDC_GroundStrap";

            internal const string TestPlanObsaroDC_HVWinding = "TestPlanObsaroDC_HVWinding";

            internal const string TestPlanObsaroDC_I = "TestPlanObsaroDC_I";

            internal const string TestPlanObsaroDC_InsulationSystem = "TestPlanObsaroDC_InsulationSystem";

            internal const string TestPlanObsaroDC_LVWinding = "TestPlanObsaroDC_LVWinding";

            internal const string TestPlanObsaroDC_Notes = "TestPlanObsaroDC_Notes";

            internal const string TestPlanObsaroDC_O = "TestPlanObsaroDC_O";

            internal const string TestPlanObsaroDC_PI = "TestPlanObsaroDC_PI";

            internal const string TestPlanObsaroDC_Ratings = "TestPlanObsaroDC_Ratings";

            internal const string TestPlanObsaroDC_RCORR = "TestPlanObsaroDC_RCORR";

            internal const string TestPlanObsaroDC_Results = "TestPlanObsaroDC_Results";

            internal const string TestPlanObsaroDC_Setup = "TestPlanObsaroDC_Setup";

            internal const string TestPlanObsaroDC_TCF = "TestPlanObsaroDC_TCF";

            internal const string TestPlanObsaroDC_Voltage = "TestPlanObsaroDC_Voltage";

            internal const string TestPlanObsaroTTR_TestNotSupportedForWindings = "TestPlanObsaroTTR_TestNotSupportedForWindings";

            internal const string TestPlanOverall_All = "TestPlanOverall_All";

            internal const string TestPlanOverall_Amps = "TestPlanOverall_Amps";

            internal const string TestPlanOverall_ApplyBtnLabel = "TestPlanOverall_ApplyBtnLabel";

            internal const string TestPlanOverall_Breaker = "TestPlanOverall_Breaker";

            internal const string TestPlanOverall_Cap = "TestPlanOverall_Cap";

            internal const string TestPlanOverall_Capacitance = "TestPlanOverall_Capacitance";

            internal const string TestPlanOverall_CH = "TestPlanOverall_CH";

            internal const string TestPlanOverall_CHCHL = "TestPlanOverall_CHCHL";

            internal const string TestPlanOverall_CHCHT = "TestPlanOverall_CHCHT";

            internal const string TestPlanOverall_CHL = "TestPlanOverall_CHL";

            internal const string TestPlanOverall_CHLUST = "TestPlanOverall_CHLUST";

            internal const string TestPlanOverall_CHMinusBush = "TestPlanOverall_CHMinusBush";

            internal const string TestPlanOverall_CHPrime = "TestPlanOverall_CHPrime";

            internal const string TestPlanOverall_CHT = "TestPlanOverall_CHT";

            internal const string TestPlanOverall_CHTUST = "TestPlanOverall_CHTUST";

            internal const string TestPlanOverall_CL = "TestPlanOverall_CL";

            internal const string TestPlanOverall_CLCHL = "TestPlanOverall_CLCHL";

            internal const string TestPlanOverall_CLCLT = "TestPlanOverall_CLCLT";

            internal const string TestPlanOverall_CLMinusBush = "TestPlanOverall_CLMinusBush";

            internal const string TestPlanOverall_CLPrime = "TestPlanOverall_CLPrime";

            internal const string TestPlanOverall_CLT = "TestPlanOverall_CLT";

            internal const string TestPlanOverall_CLTUST = "TestPlanOverall_CLTUST";

            internal const string TestPlanOverall_Conductor = "TestPlanOverall_Conductor";

            internal const string TestPlanOverall_Connections = "TestPlanOverall_Connections";

            internal const string TestPlanOverall_CorrFactor = "TestPlanOverall_CorrFactor";

            internal const string TestPlanOverall_CT = "TestPlanOverall_CT";

            internal const string TestPlanOverall_CTCHT = "TestPlanOverall_CTCHT";

            internal const string TestPlanOverall_CTMinusBush = "TestPlanOverall_CTMinusBush";

            internal const string TestPlanOverall_CTPrime = "TestPlanOverall_CTPrime";

            internal const string TestPlanOverall_Ground = "TestPlanOverall_Ground";

            internal const string TestPlanOverall_H1H2H3 = "TestPlanOverall_H1H2H3";

            internal const string TestPlanOverall_HighVoltage = "TestPlanOverall_HighVoltage";

            internal const string TestPlanOverall_HiVHook = "TestPlanOverall_HiVHook";

            internal const string TestPlanOverall_HV = "TestPlanOverall_HV";

            internal const string TestPlanOverall_HV1 = "TestPlanOverall_HV1";

            internal const string TestPlanOverall_HV2 = "TestPlanOverall_HV2";

            internal const string TestPlanOverall_HV_Winding = "TestPlanOverall_HV_Winding";

            internal const string TestPlanOverall_HVPhase = "TestPlanOverall_HVPhase";

            internal const string TestPlanOverall_HVPhasesBlue = "TestPlanOverall_HVPhasesBlue";

            internal const string TestPlanOverall_HVPhasesBlueAndLow = "TestPlanOverall_HVPhasesBlueAndLow";

            internal const string TestPlanOverall_HVPhasesBlueAndTertiary = "TestPlanOverall_HVPhasesBlueAndTertiary";

            internal const string TestPlanOverall_Insulation = "TestPlanOverall_Insulation";

            internal const string TestPlanOverall_InvalidTestLead = "TestPlanOverall_InvalidTestLead";

            internal const string TestPlanOverall_L1L2L3 = "TestPlanOverall_L1L2L3";

            internal const string TestPlanOverall_LowVBlue = "TestPlanOverall_LowVBlue";

            internal const string TestPlanOverall_LowVoltage = "TestPlanOverall_LowVoltage";

            internal const string TestPlanOverall_LowVRed = "TestPlanOverall_LowVRed";

            internal const string TestPlanOverall_LV_Winding = "TestPlanOverall_LV_Winding";

            internal const string TestPlanOverall_LVPhase = "TestPlanOverall_LVPhase";

            internal const string TestPlanOverall_LVPhasesBlue = "TestPlanOverall_LVPhasesBlue";

            internal const string TestPlanOverall_M1 = "TestPlanOverall_M1";

            internal const string TestPlanOverall_M2 = "TestPlanOverall_M2";

            internal const string TestPlanOverall_M3 = "TestPlanOverall_M3";

            internal const string TestPlanOverall_Measure = "TestPlanOverall_Measure";

            internal const string TestPlanOverall_MultipleInvalid = "TestPlanOverall_MultipleInvalid";

            internal const string TestPlanOverall_MultipleInvalidTestLeads = "TestPlanOverall_MultipleInvalidTestLeads";

            internal const string TestPlanOverall_MultipleInvalidTestMode = "TestPlanOverall_MultipleInvalidTestMode";

            internal const string TestPlanOverall_NoBushingsRun = "TestPlanOverall_NoBushingsRun";

            internal const string TestPlanOverall_NoBushingsRunThreeWindings = "TestPlanOverall_NoBushingsRunThreeWindings";

            internal const string TestPlanOverall_NokV = "TestPlanOverall_NokV";

            internal const string TestPlanOverall_NPCapPF = "TestPlanOverall_NPCapPF";

            internal const string TestPlanOverall_NPPF = "TestPlanOverall_NPPF";

            internal const string TestPlanOverall_Num = "TestPlanOverall_Num";

            internal const string TestPlanOverall_OneBushingNotRun = "TestPlanOverall_OneBushingNotRun";

            internal const string TestPlanOverall_OneInvalid = "TestPlanOverall_OneInvalid";

            internal const string TestPlanOverall_OneInvalidTestLeads = "TestPlanOverall_OneInvalidTestLeads";

            internal const string TestPlanOverall_OneInvalidTestMode = "TestPlanOverall_OneInvalidTestMode";

            internal const string TestPlanOverall_PctPFCorrected = "TestPlanOverall_PctPFCorrected";

            internal const string TestPlanOverall_PctPFMeasured = "TestPlanOverall_PctPFMeasured";

            internal const string TestPlanOverall_PFTipup = "TestPlanOverall_PFTipup";

            internal const string TestPlanOverall_ReCalcComplete = "TestPlanOverall_ReCalcComplete";

            internal const string TestPlanOverall_Results = "TestPlanOverall_Results";

            internal const string TestPlanOverall_Setup = "TestPlanOverall_Setup";

            internal const string TestPlanOverall_T1MinusT2 = "TestPlanOverall_T1MinusT2";

            internal const string TestPlanOverall_T1T2T3 = "TestPlanOverall_T1T2T3";

            internal const string TestPlanOverall_Tap = "TestPlanOverall_Tap";

            internal const string TestPlanOverall_TCF = "TestPlanOverall_TCF";

            internal const string TestPlanOverall_TertiaryVoltage = "TestPlanOverall_TertiaryVoltage";

            internal const string TestPlanOverall_TestV = "TestPlanOverall_TestV";

            internal const string TestPlanOverall_Tipup = "TestPlanOverall_Tipup";

            internal const string TestPlanOverall_Watts = "TestPlanOverall_Watts";

            internal const string TestPlanOverall_WindingHdr = "TestPlanOverall_WindingHdr";

            internal const string TestPlanPotentialTransformer_H1 = "TestPlanPotentialTransformer_H1";

            internal const string TestPlanPotentialTransformer_H2 = "TestPlanPotentialTransformer_H2";

            internal const string TestPlanPotentialTransformer_SupplementTests = "TestPlanPotentialTransformer_SupplementTests";

            internal const string TestPlanPotentialTransformer_X1 = "TestPlanPotentialTransformer_X1";

            internal const string TestPlanPotentialTransformer_Y1 = "TestPlanPotentialTransformer_Y1";

            internal const string TestPlanPotentialTransformer_Z1 = "TestPlanPotentialTransformer_Z1";

            internal const string TestPlanPTOverall_Capacitance = "TestPlanPTOverall_Capacitance";

            internal const string TestPlanPTOverall_CorrectedPF = "TestPlanPTOverall_CorrectedPF";

            internal const string TestPlanPTOverall_H0_Cap = "TestPlanPTOverall_H0_Cap";

            internal const string TestPlanPTOverall_H1 = "TestPlanPTOverall_H1";

            internal const string TestPlanPTOverall_H112HX = "TestPlanPTOverall_H112HX";

            internal const string TestPlanPTOverall_H112HXHYHZ = "TestPlanPTOverall_H112HXHYHZ";

            internal const string TestPlanPTOverall_H1H2HX = "TestPlanPTOverall_H1H2HX";

            internal const string TestPlanPTOverall_H1H2HXHY = "TestPlanPTOverall_H1H2HXHY";

            internal const string TestPlanPTOverall_H1H2HXHYHZ = "TestPlanPTOverall_H1H2HXHYHZ";

            internal const string TestPlanPTOverall_H1HXHY = "TestPlanPTOverall_H1HXHY";

            internal const string TestPlanPTOverall_H2 = "TestPlanPTOverall_H2";

            internal const string TestPlanPTOverall_H212HX = "TestPlanPTOverall_H212HX";

            internal const string TestPlanPTOverall_H212HZHYHX = "TestPlanPTOverall_H212HZHYHX";

            internal const string TestPlanPTOverall_H2_Cap = "TestPlanPTOverall_H2_Cap";

            internal const string TestPlanPTOverall_H2H0 = "TestPlanPTOverall_H2H0";

            internal const string TestPlanPTOverall_H2HYHX = "TestPlanPTOverall_H2HYHX";

            internal const string TestPlanPTOverall_HV = "TestPlanPTOverall_HV";

            internal const string TestPlanPTOverall_HV1 = "TestPlanPTOverall_HV1";

            internal const string TestPlanPTOverall_HV2 = "TestPlanPTOverall_HV2";

            internal const string TestPlanPTOverall_HX = "TestPlanPTOverall_HX";

            internal const string TestPlanPTOverall_HY = "TestPlanPTOverall_HY";

            internal const string TestPlanPTOverall_HZ = "TestPlanPTOverall_HZ";

            internal const string TestPlanPTOverall_I = "TestPlanPTOverall_I";

            internal const string TestPlanPTOverall_IEX = "TestPlanPTOverall_IEX";

            internal const string TestPlanPTOverall_InsulationSystem = "TestPlanPTOverall_InsulationSystem";

            internal const string TestPlanPTOverall_Loss = "TestPlanPTOverall_Loss";

            internal const string TestPlanPTOverall_M1 = "TestPlanPTOverall_M1";

            internal const string TestPlanPTOverall_M2 = "TestPlanPTOverall_M2";

            internal const string TestPlanPTOverall_M3 = "TestPlanPTOverall_M3";

            internal const string TestPlanPTOverall_MeasuredPF = "TestPlanPTOverall_MeasuredPF";

            internal const string TestPlanPTOverall_MG = "TestPlanPTOverall_MG";

            internal const string TestPlanPTOverall_TCF = "TestPlanPTOverall_TCF";

            internal const string TestPlanPTOverall_V = "TestPlanPTOverall_V";

            internal const string TestPlanTR_Banner = "TestPlanTR_Banner";

            internal const string TestPlanTR_ConfirmDelete = "TestPlanTR_ConfirmDelete";

            internal const string TestPlanTR_Manufacturer = "TestPlanTR_Manufacturer";

            internal const string TestPlanTR_SerialNum = "TestPlanTR_SerialNum";

            internal const string TestPlanTR_Tap = "TestPlanTR_Tap";

            internal const string TestPlanTR_TestSetBanner = "TestPlanTR_TestSetBanner";

            internal const string TestPlanValue_Amps = "TestPlanValue_Amps";

            internal const string TestPlanValue_Frequency = "TestPlanValue_Frequency";

            internal const string TestPlanValue_LineFrequencyHz = "TestPlanValue_LineFrequencyHz";

            internal const string TestPlanValue_LineSync = "TestPlanValue_LineSync";

            internal const string TestPlanValue_MaxVoltagekV = "TestPlanValue_MaxVoltagekV";

            internal const string TestProgress_AcceptPartialResults = "TestProgress_AcceptPartialResults";

            internal const string TestProgress_AcceptResults = "TestProgress_AcceptResults";

            internal const string TestProgress_AcceptResultsThatWereObtained = "TestProgress_AcceptResultsThatWereObtained";

            internal const string TestProgress_AllTestsCompleted = "TestProgress_AllTestsCompleted";

            internal const string TestProgress_Amps = "TestProgress_Amps";

            internal const string TestProgress_AutoLTCMovement = "TestProgress_AutoLTCMovement";

            internal const string TestProgress_CableHookups = "TestProgress_CableHookups";

            internal const string TestProgress_CablesOK = "TestProgress_CablesOK";

            internal const string TestProgress_CalibrationVerificationDiagnostic = "TestProgress_CalibrationVerificationDiagnostic";

            internal const string TestProgress_Cancel = "TestProgress_Cancel";

            internal const string TestProgress_CapacitanceMeterTitle = "TestProgress_CapacitanceMeterTitle";

            internal const string TestProgress_CapacitorTest = "TestProgress_CapacitorTest";

            internal const string TestProgress_CapBank_AttachProbe = "TestProgress_CapBank_AttachProbe";

            internal const string TestProgress_CapBank_MoveProbe = "TestProgress_CapBank_MoveProbe";

            internal const string TestProgress_CapBank_TestCompletedForUnit = "TestProgress_CapBank_TestCompletedForUnit";

            internal const string TestProgress_CapBank_TestingUnit = "TestProgress_CapBank_TestingUnit";

            internal const string TestProgress_CapBankTestDone = "TestProgress_CapBankTestDone";

            internal const string TestProgress_CaptureResults = "TestProgress_CaptureResults";

            internal const string TestProgress_CheckingCables = "TestProgress_CheckingCables";

            internal const string TestProgress_Completed = "TestProgress_Completed";

            internal const string TestProgress_ConfirmDiscardResults = "TestProgress_ConfirmDiscardResults";

            internal const string TestProgress_ContactResistanceTest = "TestProgress_ContactResistanceTest";

            internal const string TestProgress_ContinueTest = "TestProgress_ContinueTest";

            internal const string TestProgress_CurrentAmps = "TestProgress_CurrentAmps";

            internal const string TestProgress_CurrentmA = "TestProgress_CurrentmA";

            internal const string TestProgress_CurrentMilliamps = "TestProgress_CurrentMilliamps";

            internal const string TestProgress_CurrentTapPosition = "TestProgress_CurrentTapPosition";

            internal const string TestProgress_CurrentTransformerTest = "TestProgress_CurrentTransformerTest";

            internal const string TestProgress_CustomDiagnosticTest = "TestProgress_CustomDiagnosticTest";

            internal const string TestProgress_DCOffset = "TestProgress_DCOffset";

            internal const string TestProgress_DemagnetizationTest = "TestProgress_DemagnetizationTest";

            internal const string TestProgress_DemagnetizationTestDone = "TestProgress_DemagnetizationTestDone";

            internal const string TestProgress_DFR_DoYouWantToSkipThisFrequency = "TestProgress_DFR_DoYouWantToSkipThisFrequency";

            internal const string TestProgress_DFR_DoYouWantToStopTheTest = "TestProgress_DFR_DoYouWantToStopTheTest";

            internal const string TestProgress_DFR_TestStopped = "TestProgress_DFR_TestStopped";

            internal const string TestProgress_DFR_UserCancelled = "TestProgress_DFR_UserCancelled";

            internal const string TestProgress_DiagnosticInProgress = "TestProgress_DiagnosticInProgress";

            internal const string TestProgress_DielectricFrequencyResponse = "TestProgress_DielectricFrequencyResponse";

            internal const string TestProgress_DiscardAllResults = "TestProgress_DiscardAllResults";

            internal const string TestProgress_DiscardResults = "TestProgress_DiscardResults";

            internal const string TestProgress_Done = "TestProgress_Done";

            internal const string TestProgress_DoNotExceedRefChannelCurrent = "TestProgress_DoNotExceedRefChannelCurrent";

            internal const string TestProgress_DownArrowMinus = "TestProgress_DownArrowMinus";

            internal const string TestProgress_EstimatedTimeRemaining = "TestProgress_EstimatedTimeRemaining";

            internal const string TestProgress_ExcitationTest = "TestProgress_ExcitationTest";

            internal const string TestProgress_ExcitationTestDone = "TestProgress_ExcitationTestDone";

            internal const string TestProgress_ExternalReferenceGSTTest = "TestProgress_ExternalReferenceGSTTest";

            internal const string TestProgress_ExternalReferenceUSTTest = "TestProgress_ExternalReferenceUSTTest";

            internal const string TestProgress_ExtTestLineAndName = "TestProgress_ExtTestLineAndName";

            internal const string TestProgress_Farads = "TestProgress_Farads";

            internal const string TestProgress_FieldRecalibrationDiagnostic = "TestProgress_FieldRecalibrationDiagnostic";

            internal const string TestProgress_FormattedHertz = "TestProgress_FormattedHertz";

            internal const string TestProgress_FrequencyNotYetTested = "TestProgress_FrequencyNotYetTested";

            internal const string TestProgress_FrequencySkipped_TestingErrors = "TestProgress_FrequencySkipped_TestingErrors";

            internal const string TestProgress_HaveResults = "TestProgress_HaveResults";

            internal const string TestProgress_HighFrequency = "TestProgress_HighFrequency";

            internal const string TestProgress_HotCollarTest = "TestProgress_HotCollarTest";

            internal const string TestProgress_HVWindingMeter = "TestProgress_HVWindingMeter";

            internal const string TestProgress_Impedance = "TestProgress_Impedance";

            internal const string TestProgress_IncompleteResults = "TestProgress_IncompleteResults";

            internal const string TestProgress_InductanceHenrys = "TestProgress_InductanceHenrys";

            internal const string TestProgress_InductanceUnits = "TestProgress_InductanceUnits";

            internal const string TestProgress_InitializingForLowFrequency = "TestProgress_InitializingForLowFrequency";

            internal const string TestProgress_InputCurrentmA = "TestProgress_InputCurrentmA";

            internal const string TestProgress_InputCurrentMeterTitle = "TestProgress_InputCurrentMeterTitle";

            internal const string TestProgress_InsertCables = "TestProgress_InsertCables";

            internal const string TestProgress_InsulatingFluidTest = "TestProgress_InsulatingFluidTest";

            internal const string TestProgress_LeakageReactanceTest = "TestProgress_LeakageReactanceTest";

            internal const string TestProgress_LossWatts = "TestProgress_LossWatts";

            internal const string TestProgress_LowFrequency = "TestProgress_LowFrequency";

            internal const string TestProgress_LowFrequencyInitializationComplete = "TestProgress_LowFrequencyInitializationComplete";

            internal const string TestProgress_LowVoltageTTRTest = "TestProgress_LowVoltageTTRTest";

            internal const string TestProgress_LVTTRTestCompletedRowPhase = "TestProgress_LVTTRTestCompletedRowPhase";

            internal const string TestProgress_LVTTRTestDone = "TestProgress_LVTTRTestDone";

            internal const string TestProgress_LVTTRTestRowXPhaseY = "TestProgress_LVTTRTestRowXPhaseY";

            internal const string TestProgress_LVTTRVoltageNotReached = "TestProgress_LVTTRVoltageNotReached";

            internal const string TestProgress_LVWindingMeter = "TestProgress_LVWindingMeter";

            internal const string TestProgress_MaxCurrent_A = "TestProgress_MaxCurrent_A";

            internal const string TestProgress_MaxCurrent_mA = "TestProgress_MaxCurrent_mA";

            internal const string TestProgress_MaxCurrent_nA = "TestProgress_MaxCurrent_nA";

            internal const string TestProgress_MaxCurrent_pA = "TestProgress_MaxCurrent_pA";

            internal const string TestProgress_MaxCurrent_uA = "TestProgress_MaxCurrent_uA";

            internal const string TestProgress_MeasuredFrequency = "TestProgress_MeasuredFrequency";

            internal const string TestProgress_MicroAmps = "TestProgress_MicroAmps";

            internal const string TestProgress_MicroFarads = "TestProgress_MicroFarads";

            internal const string TestProgress_MilliAmps = "TestProgress_MilliAmps";

            internal const string TestProgress_MilliFarads = "TestProgress_MilliFarads";

            internal const string TestProgress_Milliwatts = "TestProgress_Milliwatts";

            internal const string TestProgress_MoveTapChangerFailure = "TestProgress_MoveTapChangerFailure";

            internal const string TestProgress_MoveTapPosition = "TestProgress_MoveTapPosition";

            internal const string TestProgress_NanoAmps = "TestProgress_NanoAmps";

            internal const string TestProgress_NanoFarads = "TestProgress_NanoFarads";

            internal const string TestProgress_NoInstrumentConnected = "TestProgress_NoInstrumentConnected";

            internal const string TestProgress_Normal = "TestProgress_Normal";

            internal const string TestProgress_NoRowsSelected = "TestProgress_NoRowsSelected";

            internal const string TestProgress_ObsaroTTRTest = "TestProgress_ObsaroTTRTest";

            internal const string TestProgress_ObsaroTTRTestDone = "TestProgress_ObsaroTTRTestDone";

            internal const string TestProgress_Oltc_CableRequired = "TestProgress_Oltc_CableRequired";

            internal const string TestProgress_Oltc_CurrentAndAbbreviation = "TestProgress_Oltc_CurrentAndAbbreviation";

            internal const string TestProgress_Oltc_TimeAndAbbreviation = "TestProgress_Oltc_TimeAndAbbreviation";

            internal const string TestProgress_OLTCDRMTest = "TestProgress_OLTCDRMTest";

            internal const string TestProgress_OutputCurrentmA = "TestProgress_OutputCurrentmA";

            internal const string TestProgress_OverallTest = "TestProgress_OverallTest";

            internal const string TestProgress_PageDownMinus = "TestProgress_PageDownMinus";

            internal const string TestProgress_PageUpPlus = "TestProgress_PageUpPlus";

            internal const string TestProgress_PercentDissipationFactor = "TestProgress_PercentDissipationFactor";

            internal const string TestProgress_PercentPowerFactor = "TestProgress_PercentPowerFactor";

            internal const string TestProgress_PerformMeasurement = "TestProgress_PerformMeasurement";

            internal const string TestProgress_PFUnits = "TestProgress_PFUnits";

            internal const string TestProgress_PicoAmps = "TestProgress_PicoAmps";

            internal const string TestProgress_PicoFarads = "TestProgress_PicoFarads";

            internal const string TestProgress_PowerFactorTest = "TestProgress_PowerFactorTest";

            internal const string TestProgress_Q = "TestProgress_Q";

            internal const string TestProgress_Ranging = "TestProgress_Ranging";

            internal const string TestProgress_Reactance = "TestProgress_Reactance";

            internal const string TestProgress_RequestedVoltageNotReached = "TestProgress_RequestedVoltageNotReached";

            internal const string TestProgress_RequestedVoltageNotReached_Retrying = "TestProgress_RequestedVoltageNotReached_Retrying";

            internal const string TestProgress_ResistanceMeterConfigurable = "TestProgress_ResistanceMeterConfigurable";

            internal const string TestProgress_ResistanceOhms = "TestProgress_ResistanceOhms";

            internal const string TestProgress_ResistanceUnits = "TestProgress_ResistanceUnits";

            internal const string TestProgress_ResultsNotRecordsForAllFrequencies = "TestProgress_ResultsNotRecordsForAllFrequencies";

            internal const string TestProgress_Reverse = "TestProgress_Reverse";

            internal const string TestProgress_RowN = "TestProgress_RowN";

            internal const string TestProgress_Rows_Selected = "TestProgress_Rows_Selected";

            internal const string TestProgress_RowsXtoY_Selected = "TestProgress_RowsXtoY_Selected";

            internal const string TestProgress_RowX_Selected = "TestProgress_RowX_Selected";

            internal const string TestProgress_RunInReverseOrder = "TestProgress_RunInReverseOrder";

            internal const string TestProgress_RunTest = "TestProgress_RunTest";

            internal const string TestProgress_SamplingDuration = "TestProgress_SamplingDuration";

            internal const string TestProgress_SkipFrequency = "TestProgress_SkipFrequency";

            internal const string TestProgress_StopTest = "TestProgress_StopTest";

            internal const string TestProgress_SurgeArresterTest = "TestProgress_SurgeArresterTest";

            internal const string TestProgress_SystemFailure = "TestProgress_SystemFailure";

            internal const string TestProgress_TakeOneOfTheseActions = "TestProgress_TakeOneOfTheseActions";

            internal const string TestProgress_TanDelta = "TestProgress_TanDelta";

            internal const string TestProgress_TargetVoltageNotAchieved = "TestProgress_TargetVoltageNotAchieved";

            internal const string TestProgress_TestCancelledByUser = "TestProgress_TestCancelledByUser";

            internal const string TestProgress_TestCompletedForRowX = "TestProgress_TestCompletedForRowX";

            internal const string TestProgress_TestCompletedForRowX_Continue = "TestProgress_TestCompletedForRowX_Continue";

            internal const string TestProgress_TestCompletedForRowXYHz = "TestProgress_TestCompletedForRowXYHz";

            internal const string TestProgress_TestCompletedForRowXYkV = "TestProgress_TestCompletedForRowXYkV";

            internal const string TestProgress_TestFailed = "TestProgress_TestFailed";

            internal const string TestProgress_TestFailed_NoDetail = "TestProgress_TestFailed_NoDetail";

            internal const string TestProgress_Testing = "TestProgress_Testing";

            internal const string TestProgress_TestingRowN = "TestProgress_TestingRowN";

            internal const string TestProgress_TestingRowXHz = "TestProgress_TestingRowXHz";

            internal const string TestProgress_TestingRowXkV = "TestProgress_TestingRowXkV";

            internal const string TestProgress_TestResults = "TestProgress_TestResults";

            internal const string TestProgress_TestStoppedByUser = "TestProgress_TestStoppedByUser";

            internal const string TestProgress_TrueCapacitance = "TestProgress_TrueCapacitance";

            internal const string TestProgress_TurnVoltageKnob = "TestProgress_TurnVoltageKnob";

            internal const string TestProgress_TurnVoltageKnobToZero = "TestProgress_TurnVoltageKnobToZero";

            internal const string TestProgress_UnableToVerify = "TestProgress_UnableToVerify";

            internal const string TestProgress_UnverifiedCables = "TestProgress_UnverifiedCables";

            internal const string TestProgress_UpArrowPlus = "TestProgress_UpArrowPlus";

            internal const string TestProgress_UserSkippedFrequency = "TestProgress_UserSkippedFrequency";

            internal const string TestProgress_VariableFrequencyLeakageReactance = "TestProgress_VariableFrequencyLeakageReactance";

            internal const string TestProgress_Verifying = "TestProgress_Verifying";

            internal const string TestProgress_VoltageUnits_kV = "TestProgress_VoltageUnits_kV";

            internal const string TestProgress_VoltageUnits_V = "TestProgress_VoltageUnits_V";

            internal const string TestProgress_VoltMeterApplied = "TestProgress_VoltMeterApplied";

            internal const string TestProgress_VoltMeterCaption_kV = "TestProgress_VoltMeterCaption_kV";

            internal const string TestProgress_VoltMeterCaption_Volts = "TestProgress_VoltMeterCaption_Volts";

            internal const string TestProgress_VoltMeterMeasured = "TestProgress_VoltMeterMeasured";

            internal const string TestProgress_Watts = "TestProgress_Watts";

            internal const string TestProgress_WindingResistanceTest = "TestProgress_WindingResistanceTest";

            internal const string TestProgress_WRTestDone = "TestProgress_WRTestDone";

            internal const string TestSFRA_ResultPlotLegend = "TestSFRA_ResultPlotLegend";

            internal const string TestSummary_HistoryTab = "TestSummary_HistoryTab";

            internal const string TestTab_Admin = "TestTab_Admin";

            internal const string TestTab_BreakerGasTest = "TestTab_BreakerGasTest";

            internal const string TestTab_C2History = "TestTab_C2History";

            internal const string TestTab_CapBankBalancing = "TestTab_CapBankBalancing";

            internal const string TestTab_CapBankHistoryPhaseATab = "TestTab_CapBankHistoryPhaseATab";

            internal const string TestTab_CapBankHistoryPhaseBCTabs = "TestTab_CapBankHistoryPhaseBCTabs";

            internal const string TestTab_CapBankPlots = "TestTab_CapBankPlots";

            internal const string TestTab_ContactResistance = "TestTab_ContactResistance";

            internal const string TestTab_CTKneepoint = "TestTab_CTKneepoint";

            internal const string TestTab_Details = "TestTab_Details";

            internal const string TestTab_DGA = "TestTab_DGA";

            internal const string TestTab_DielectricAbs = "TestTab_DielectricAbs";

            internal const string TestTab_DryTypeHistory2k = "TestTab_DryTypeHistory2k";

            internal const string TestTab_DryTypeOverall2K = "TestTab_DryTypeOverall2K";

            internal const string TestTab_ElectricMagProbe = "TestTab_ElectricMagProbe";

            internal const string TestTab_ExcitingCurrentPlots = "TestTab_ExcitingCurrentPlots";

            internal const string TestTab_GasSpace = "TestTab_GasSpace";

            internal const string TestTab_HCHistory = "TestTab_HCHistory";

            internal const string TestTab_HighPotential = "TestTab_HighPotential";

            internal const string TestTab_HiPotVac = "TestTab_HiPotVac";

            internal const string TestTab_History = "TestTab_History";

            internal const string TestTab_HistoryNoChutes = "TestTab_HistoryNoChutes";

            internal const string TestTab_HotCollar = "TestTab_HotCollar";

            internal const string TestTab_HT = "TestTab_HT";

            internal const string TestTab_InsulationRes = "TestTab_InsulationRes";

            internal const string TestTab_LeakageReactanceHL = "TestTab_LeakageReactanceHL";

            internal const string TestTab_LT = "TestTab_LT";

            internal const string TestTab_LVTTR = "TestTab_LVTTR";

            internal const string TestTab_LVTTRPlots = "TestTab_LVTTRPlots";

            internal const string TestTab_M7WindingResistance = "TestTab_M7WindingResistance";

            internal const string TestTab_Notes_Wrap = "TestTab_Notes_Wrap";

            internal const string TestTab_OilQuality = "TestTab_OilQuality";

            internal const string TestTab_OutageConditions = "TestTab_OutageConditions";

            internal const string TestTab_RotatingMachineryTipUpPlots = "TestTab_RotatingMachineryTipUpPlots";

            internal const string TestTab_SFRA_CorrelationAnalysis_Wrap = "TestTab_SFRA_CorrelationAnalysis_Wrap";

            internal const string TestTab_SFRA_LeakageAnalysis_Wrap = "TestTab_SFRA_LeakageAnalysis_Wrap";

            internal const string TestTab_SFRA_Overlay_Wrap = "TestTab_SFRA_Overlay_Wrap";

            internal const string TestTab_SFRA_Results = "TestTab_SFRA_Results";

            internal const string TestTab_Tests = "TestTab_Tests";

            internal const string TestTab_TurnsRatio = "TestTab_TurnsRatio";

            internal const string TestTab_TurnsRatioHL = "TestTab_TurnsRatioHL";

            internal const string TestTab_WaterContent = "TestTab_WaterContent";

            internal const string TestTab_Winding = "TestTab_Winding";

            internal const string TestTab_WindingResistancePlots = "TestTab_WindingResistancePlots";

            internal const string TestTTR_CapNut = "TestTTR_CapNut";

            internal const string TestTTR_Hook = "TestTTR_Hook";

            internal const string TestTTR_HVCurrentHeader = "TestTTR_HVCurrentHeader";

            internal const string TestTTR_HVHeader = "TestTTR_HVHeader";

            internal const string TestTTR_HVVoltageHeader = "TestTTR_HVVoltageHeader";

            internal const string TestTTR_LabelHeader = "TestTTR_LabelHeader";

            internal const string TestTTR_LinkObsaroTTRTest = "TestTTR_LinkObsaroTTRTest";

            internal const string TestTTR_LinkTrueCapacitance = "TestTTR_LinkTrueCapacitance";

            internal const string TestTTR_LossWattage = "TestTTR_LossWattage";

            internal const string TestTTR_LVCurrentHeader = "TestTTR_LVCurrentHeader";

            internal const string TestTTR_LVHeader = "TestTTR_LVHeader";

            internal const string TestTTR_LVVoltageHeader = "TestTTR_LVVoltageHeader";

            internal const string TestTTR_MaximumLimit = "TestTTR_MaximumLimit";

            internal const string TestTTR_MinimumLimit = "TestTTR_MinimumLimit";

            internal const string TestTTR_PhaseAngle = "TestTTR_PhaseAngle";

            internal const string TestTTR_PhaseDeviationHeader = "TestTTR_PhaseDeviationHeader";

            internal const string TestTTR_PhasePolarityHeader = "TestTTR_PhasePolarityHeader";

            internal const string TestTTR_PhaseRatioHeader = "TestTTR_PhaseRatioHeader";

            internal const string TestTTR_RatioAccuracy = "TestTTR_RatioAccuracy";

            internal const string TestTTR_RatioHeader = "TestTTR_RatioHeader";

            internal const string TestTTR_ResultsHeader = "TestTTR_ResultsHeader";

            internal const string TestTTR_SetupHeader = "TestTTR_SetupHeader";

            internal const string TestTTR_SVHeader = "TestTTR_SVHeader";

            internal const string TestTTR_SVVoltageHeader = "TestTTR_SVVoltageHeader";

            internal const string TestTTR_TrueCapacitance = "TestTTR_TrueCapacitance";

            internal const string TestTTR_TVHeader = "TestTTR_TVHeader";

            internal const string TestTTR_TVVoltageHeader = "TestTTR_TVVoltageHeader";

            internal const string TestVFLR_Current = "TestVFLR_Current";

            internal const string TestVFLR_FrequencyAndUnitLabel = "TestVFLR_FrequencyAndUnitLabel";

            internal const string TestVFLR_LossWattage = "TestVFLR_LossWattage";

            internal const string TestVFLR_MeasurementDataHeader = "TestVFLR_MeasurementDataHeader";

            internal const string TestVFLR_PF = "TestVFLR_PF";

            internal const string TestVFLR_Reactance = "TestVFLR_Reactance";

            internal const string TestVFLR_Resistance = "TestVFLR_Resistance";

            internal const string TestVFLR_SelectTestLabel = "TestVFLR_SelectTestLabel";

            internal const string TestVFLR_TestV = "TestVFLR_TestV";

            internal const string TestWater_PctRelSaturation = "TestWater_PctRelSaturation";

            internal const string TestWater_SampleLoc = "TestWater_SampleLoc";

            internal const string TestWater_TopOilTemp = "TestWater_TopOilTemp";

            internal const string TestWater_WaterPPM = "TestWater_WaterPPM";

            internal const string TestWindingResistance_Banner = "TestWindingResistance_Banner";

            internal const string TestWindingResistance_CalRes = "TestWindingResistance_CalRes";

            internal const string TestWindingResistance_Conf = "TestWindingResistance_Conf";

            internal const string TestWindingResistance_CorrFactor = "TestWindingResistance_CorrFactor";

            internal const string TestWindingResistance_CorrRes = "TestWindingResistance_CorrRes";

            internal const string TestWindingResistance_Deviation = "TestWindingResistance_Deviation";

            internal const string TestWindingResistance_Factory_Resistance = "TestWindingResistance_Factory_Resistance";

            internal const string TestWindingResistance_Factory_Temp = "TestWindingResistance_Factory_Temp";

            internal const string TestWindingResistance_HV = "TestWindingResistance_HV";

            internal const string TestWindingResistance_LV = "TestWindingResistance_LV";

            internal const string TestWindingResistance_Mfg = "TestWindingResistance_Mfg";

            internal const string TestWindingResistance_Notes = "TestWindingResistance_Notes";

            internal const string TestWindingResistance_Phase = "TestWindingResistance_Phase";

            internal const string TestWindingResistance_Res = "TestWindingResistance_Res";

            internal const string TestWindingResistance_SinglePhase = "TestWindingResistance_SinglePhase";

            internal const string TestWindingResistance_SN = "TestWindingResistance_SN";

            internal const string TestWindingResistance_Tap = "TestWindingResistance_Tap";

            internal const string TestWindingResistance_TempRise = "TestWindingResistance_TempRise";

            internal const string TestWindingResistance_TV = "TestWindingResistance_TV";

            internal const string TestWindingResistance_Units = "TestWindingResistance_Units";

            internal const string TestWindingResistance_ValidateConfiguration = "TestWindingResistance_ValidateConfiguration";

            internal const string TestWindingResistance_ValidateField = "TestWindingResistance_ValidateField";

            internal const string TestWindingResistance_ValidateResistance = "TestWindingResistance_ValidateResistance";

            internal const string TestWindingResistance_Winding = "TestWindingResistance_Winding";

            internal const string TestWindingResistance_WindingTemp = "TestWindingResistance_WindingTemp";

            internal const string ThermalDiag_AmplifierTermperature = "ThermalDiag_AmplifierTermperature";

            internal const string ThermalDiag_CalibrationReferenceTemperature = "ThermalDiag_CalibrationReferenceTemperature";

            internal const string ThermalDiag_CardcageTemperature = "ThermalDiag_CardcageTemperature";

            internal const string ThermalDiag_EnvironmentalInformation = "ThermalDiag_EnvironmentalInformation";

            internal const string ThermalDiag_ExternalRelativeHumidity = "ThermalDiag_ExternalRelativeHumidity";

            internal const string ThermalDiag_ExternalTemperature = "ThermalDiag_ExternalTemperature";

            internal const string ThermalDiag_Inserted = "ThermalDiag_Inserted";

            internal const string ThermalDiag_M4100InternalTemperatures = "ThermalDiag_M4100InternalTemperatures";

            internal const string ThermalDiag_MainReferenceTemperature = "ThermalDiag_MainReferenceTemperature";

            internal const string ThermalDiag_NotInserted = "ThermalDiag_NotInserted";

            internal const string ThermalDiag_RemoteSensorStatus = "ThermalDiag_RemoteSensorStatus";

            internal const string ThermalDiag_StoppingTest = "ThermalDiag_StoppingTest";

            internal const string ThermalDiag_ThermalProfile = "ThermalDiag_ThermalProfile";

            internal const string ThermalDiag_TransformerTemperature = "ThermalDiag_TransformerTemperature";

            internal const string ThermalDiag_ValuesUpdatedContinuously = "ThermalDiag_ValuesUpdatedContinuously";

            internal const string UpdateFirmwareDiag_AllFiles = "UpdateFirmwareDiag_AllFiles";

            internal const string UpdateFirmwareDiag_AmplifierFilename = "UpdateFirmwareDiag_AmplifierFilename";

            internal const string UpdateFirmwareDiag_AmplifierVersionFilename = "UpdateFirmwareDiag_AmplifierVersionFilename";

            internal const string UpdateFirmwareDiag_Browse = "UpdateFirmwareDiag_Browse";

            internal const string UpdateFirmwareDiag_ClickBrowseButton = "UpdateFirmwareDiag_ClickBrowseButton";

            internal const string UpdateFirmwareDiag_ClickCheckboxBesideFirmware = "UpdateFirmwareDiag_ClickCheckboxBesideFirmware";

            internal const string UpdateFirmwareDiag_ClickCheckboxBesideM7Firmware = "UpdateFirmwareDiag_ClickCheckboxBesideM7Firmware";

            internal const string UpdateFirmwareDiag_ClickOnInstallFirmwareToUpdate = "UpdateFirmwareDiag_ClickOnInstallFirmwareToUpdate";

            internal const string UpdateFirmwareDiag_ClosingFirmwareFile = "UpdateFirmwareDiag_ClosingFirmwareFile";

            internal const string UpdateFirmwareDiag_DoYouWishToContinue = "UpdateFirmwareDiag_DoYouWishToContinue";

            internal const string UpdateFirmwareDiag_DoYouWishToContinueWithUpdate = "UpdateFirmwareDiag_DoYouWishToContinueWithUpdate";

            internal const string UpdateFirmwareDiag_FirmwareCannotBeUpdated = "UpdateFirmwareDiag_FirmwareCannotBeUpdated";

            internal const string UpdateFirmwareDiag_FirmwareHasBeenUpdated = "UpdateFirmwareDiag_FirmwareHasBeenUpdated";

            internal const string UpdateFirmwareDiag_FirmwareType = "UpdateFirmwareDiag_FirmwareType";

            internal const string UpdateFirmwareDiag_FirmwareUpdateComplete = "UpdateFirmwareDiag_FirmwareUpdateComplete";

            internal const string UpdateFirmwareDiag_FirmwareUpdateTimeEstimate = "UpdateFirmwareDiag_FirmwareUpdateTimeEstimate";

            internal const string UpdateFirmwareDiag_FirmwareVersion = "UpdateFirmwareDiag_FirmwareVersion";

            internal const string UpdateFirmwareDiag_FirmwareVersionsAvail = "UpdateFirmwareDiag_FirmwareVersionsAvail";

            internal const string UpdateFirmwareDiag_FirmwareVersionsOnDisk = "UpdateFirmwareDiag_FirmwareVersionsOnDisk";

            internal const string UpdateFirmwareDiag_Folder = "UpdateFirmwareDiag_Folder";

            internal const string UpdateFirmwareDiag_FWType_Amplifier = "UpdateFirmwareDiag_FWType_Amplifier";

            internal const string UpdateFirmwareDiag_FWType_Kernel = "UpdateFirmwareDiag_FWType_Kernel";

            internal const string UpdateFirmwareDiag_FWType_M5500 = "UpdateFirmwareDiag_FWType_M5500";

            internal const string UpdateFirmwareDiag_FWType_M7100 = "UpdateFirmwareDiag_FWType_M7100";

            internal const string UpdateFirmwareDiag_FWType_RAMDisk = "UpdateFirmwareDiag_FWType_RAMDisk";

            internal const string UpdateFirmwareDiag_Install = "UpdateFirmwareDiag_Install";

            internal const string UpdateFirmwareDiag_InstalledAmpVersionMatchesDiskVersion = "UpdateFirmwareDiag_InstalledAmpVersionMatchesDiskVersion";

            internal const string UpdateFirmwareDiag_InstalledFirmwareMatchesDiskVersion = "UpdateFirmwareDiag_InstalledFirmwareMatchesDiskVersion";

            internal const string UpdateFirmwareDiag_InstalledVersionCannotUpdate = "UpdateFirmwareDiag_InstalledVersionCannotUpdate";

            internal const string UpdateFirmwareDiag_InstallFirmware = "UpdateFirmwareDiag_InstallFirmware";

            internal const string UpdateFirmwareDiag_Installing = "UpdateFirmwareDiag_Installing";

            internal const string UpdateFirmwareDiag_KernalFilename = "UpdateFirmwareDiag_KernalFilename";

            internal const string UpdateFirmwareDiag_KernalVersionFilename = "UpdateFirmwareDiag_KernalVersionFilename";

            internal const string UpdateFirmwareDiag_M4100AmplifierFirmware = "UpdateFirmwareDiag_M4100AmplifierFirmware";

            internal const string UpdateFirmwareDiag_M4100Firmware = "UpdateFirmwareDiag_M4100Firmware";

            internal const string UpdateFirmwareDiag_M4100FirmwareFiles = "UpdateFirmwareDiag_M4100FirmwareFiles";

            internal const string UpdateFirmwareDiag_M5500CannotUpdateOverBluetooth = "UpdateFirmwareDiag_M5500CannotUpdateOverBluetooth";

            internal const string UpdateFirmwareDiag_M5500Firmware = "UpdateFirmwareDiag_M5500Firmware";

            internal const string UpdateFirmwareDiag_M5500FirmwareFiles = "UpdateFirmwareDiag_M5500FirmwareFiles";

            internal const string UpdateFirmwareDiag_M5500PowerCycle = "UpdateFirmwareDiag_M5500PowerCycle";

            internal const string UpdateFirmwareDiag_M7x00Firmware = "UpdateFirmwareDiag_M7x00Firmware";

            internal const string UpdateFirmwareDiag_M7x00FirmwareFiles = "UpdateFirmwareDiag_M7x00FirmwareFiles";

            internal const string UpdateFirmwareDiag_M7x00PowerCycle = "UpdateFirmwareDiag_M7x00PowerCycle";

            internal const string UpdateFirmwareDiag_M7x00UploadCompleted = "UpdateFirmwareDiag_M7x00UploadCompleted";

            internal const string UpdateFirmwareDiag_NoFirmwareFilesFound = "UpdateFirmwareDiag_NoFirmwareFilesFound";

            internal const string UpdateFirmwareDiag_OlderFirmware = "UpdateFirmwareDiag_OlderFirmware";

            internal const string UpdateFirmwareDiag_RamDiskFilename = "UpdateFirmwareDiag_RamDiskFilename";

            internal const string UpdateFirmwareDiag_RestartingFirmware = "UpdateFirmwareDiag_RestartingFirmware";

            internal const string UpdateFirmwareDiag_RetryingClose = "UpdateFirmwareDiag_RetryingClose";

            internal const string UpdateFirmwareDiag_SelectFirmwareFolder = "UpdateFirmwareDiag_SelectFirmwareFolder";

            internal const string UpdateFirmwareDiag_SerialNumber = "UpdateFirmwareDiag_SerialNumber";

            internal const string UpdateFirmwareDiag_UpdateFailed = "UpdateFirmwareDiag_UpdateFailed";

            internal const string UpdateFirmwareDiag_UpdateFirmware = "UpdateFirmwareDiag_UpdateFirmware";

            internal const string UpdateFirmwareDiag_UpdateTheFirmware = "UpdateFirmwareDiag_UpdateTheFirmware";

            internal const string UpdateFirmwareDiag_UpdateToAmpFirmwareNotAllowed = "UpdateFirmwareDiag_UpdateToAmpFirmwareNotAllowed";

            internal const string UpdateFirmwareDiag_UploadingM5500Firmware = "UpdateFirmwareDiag_UploadingM5500Firmware";

            internal const string UpdateFirmwareDiag_UploadingM7x00Firmware = "UpdateFirmwareDiag_UploadingM7x00Firmware";

            internal const string UpdateFirmwareDiag_WarningDoNotInterruptUpdate = "UpdateFirmwareDiag_WarningDoNotInterruptUpdate";

            internal const string VRNameplate_Amps = "VRNameplate_Amps";

            internal const string VRNameplate_CtrlWire = "VRNameplate_CtrlWire";

            internal const string VRNameplate_Design = "VRNameplate_Design";

            internal const string VRNameplate_Impedence = "VRNameplate_Impedence";

            internal const string VRNameplate_LTCCounter = "VRNameplate_LTCCounter";

            internal const string VRNameplate_Style = "VRNameplate_Style";

            internal const string VROverall_All = "VROverall_All";

            internal const string WindingConfigWizard_Clockwise = "WindingConfigWizard_Clockwise";

            internal const string WindingConfigWizard_Counterclockwise = "WindingConfigWizard_Counterclockwise";

            internal const string WindingConfigWizard_LeftLabel = "WindingConfigWizard_LeftLabel";

            internal const string WindingConfigWizard_RightLabel = "WindingConfigWizard_RightLabel";

            internal const string WindingConfigWizard_SelectImage = "WindingConfigWizard_SelectImage";

            internal const string WindingConfigWizard_SelectTerminalConfiguration = "WindingConfigWizard_SelectTerminalConfiguration";

            internal const string WindingConfigWizard_SelectVectorOrientation = "WindingConfigWizard_SelectVectorOrientation";

            internal const string WindingConfigWizard_TerminalConfigurationLabel = "WindingConfigWizard_TerminalConfigurationLabel";

            internal const string WindingConfigWizard_TerminalDesignators = "WindingConfigWizard_TerminalDesignators";

            internal const string WindingConfigWizard_Title = "WindingConfigWizard_Title";

            internal const string WindingConfigWizard_TypeLabel = "WindingConfigWizard_TypeLabel";

            internal const string WindingConfigWizard_VectorOrientation = "WindingConfigWizard_VectorOrientation";

            internal const string WindingConfigWizard_WindingLabel = "WindingConfigWizard_WindingLabel";
        }
    }
}
