namespace Obsaro.DtaCommon {
   /// <summary>
   /// Default is value 0, so an unset field of this type reads as Default rather than as any relay
   /// word. The rest take values in declaration order, and inserting a member renumbers everything
   /// after it.
   /// </summary>
   public enum ERelayWords {
      Default,
      EV_HV1, EV_HV2, EV_HV12,
      EV_LV1, EV_LV2, EV_LV3,
      EC_LV1, EC_LV2, EC_LV3,
      MV_HV1, MV_HV2,
      MV_LV1, MV_LV2, MV_LV3, MV_LVN,
      MV_M1, MV_M2, MV_M3,
      MC_HV1, MC_HV2,
      MC_LV1, MC_LV2, MC_LV3, MC_LVN,
      MC_M1, MC_M2, MC_M3, MC_MG,
      G_MG,
      G_HV1, G_HV2,
      G_LV1, G_LV2, G_LV3, G_LVN,
      G_M1, G_M2, G_M3
   }

   /// <summary>
   /// Undefined is declared last, so default(EDemagLeads) is LV1, not Undefined. A variable that
   /// has not been set will therefore look like a real lead selection.
   /// </summary>
   public enum EDemagLeads {
      LV1,
      LV2,
      LV3,
      LVN,
      Undefined
   }

   /// <summary>
   /// Off is value 0 and is the default state. The remaining values follow declaration order.
   /// </summary>
   public enum ELedState {
      Off,
      On,
      SB,
      FB
   };

   /// <summary>
   /// Each code number is set explicitly and counts up by one, while the pulse length roughly
   /// doubles per step. For example, code 5 is named 17 ms and code 6 is 35 ms. The millisecond
   /// figure is only in the member name, so convert with a lookup, not by casting the enum to an
   /// int. Undefined is 0, so a default-initialised field means no pulse was chosen.
   /// </summary>
   public enum EMoveTapChangerPulse {
      Undefined = 0,
      PULSE_1_ms = 1,
      PULSE_2_ms = 2,
      PULSE_4_ms = 3,
      PULSE_8_ms = 4,
      PULSE_17_ms = 5,
      PULSE_35_ms = 6,
      PULSE_70_ms = 7,
      PULSE_140_ms = 8,
      PULSE_279_ms = 9,
      PULSE_558_ms = 10,
      PULSE_1116_ms = 11,
      PULSE_2232_ms = 12,
      PULSE_4465_ms = 13,
      PULSE_8929_ms = 14,
      PULSE_17859_ms = 15,
      PULSE_35717_ms = 16
   };

   /// <summary>
   /// Values are set explicitly, starting at -1 for Undefined, so default(ERMConfiguration) is
   /// Singlephase, not Undefined. A field that should start unknown must be assigned Undefined on
   /// purpose.
   /// </summary>
   public enum ERMConfiguration {
      Undefined = -1, // Old Return Measurement board, all relays are default open
      Singlephase = 0, // RM1H, single-phase
      FourTerminals = 1, // RM1A, RM1E, RM1S with 4 terminal connections
      SixTerminals = 2, // RM1H, three-phase
      Watercooled = 3, // RM1S with 6 terminal connections
      TwelveTerminals = 4, // RM1H, three-phase with 12 terminal connections
   }

   /// <summary>
   /// Inactive is value 0, so a default-initialised relay state reads as Inactive.
   /// </summary>
   public enum ERelayState {
      Inactive,
      Active
   };

   /// <summary>
   /// UNDEFINED is value 0 and is the default. The later states take values in declaration order.
   /// </summary>
   public enum ETapChangerState {
      UNDEFINED,
      PENDING,
      MANUAL_REQUEST,
      AUTO_MODE,
      MANUAL_COMPLETE
   }

   /// <summary>
   /// Members have implicit values from 0 in declaration order. The reserved member holds position
   /// 4, so LV_TTR stays at 5. Removing or reordering any member shifts the value of every member
   /// after it.
   /// </summary>
   public enum EInstrumentTestMode {
      LINE_FREQUENCY, //Line
      LINE_SYNC_REVERSAL,
      FREQUENCY_SWEEP_DFR, //XREF
      LEAKAGE_REACTANCE, //LREACTANCE
      RESERVED_FOR_FUTURE_USE, // Defined in 240.0 of STANDARD.h
      LV_TTR, //LVTTR 
      HV_TTR, //HVTTR
      HV_VARIABLE_FREQUENCY_PF, //VFPF
      CONTACT_RESISTANCE, //ResC
      WINDING_RESISTANCE, //ResW
      OLTC, //OLTC   
      CTRATIO_V, //CircV
      CTKNEEPOINT, //KneeP
      DCIR, //DCIR  
      EXCITATION_CURRENT, //Excit
      RESONATOR_TUNING, //Rtune
      DEMAGNETIZATION, //Demag
      DEMAG_WINDING_RESISTANCE, //DemagResW
      DFR_INTERFERENCE_SUBTEST, //DfrSubT
      OLTC_DRM, //DRM
      FAST_DFR, //FastDfr
      NONE
   }


   /// <summary>
   /// Values follow declaration order from Off at 0. Adding a member anywhere but the end changes
   /// the value of every later member.
   /// </summary>
   public enum EM7LedSet {
      Off,
      Idle,
      Cable1,
      Cable2,
      CH_CHL,
      CH,
      CHL1,
      CL_CHL,
      CL,
      CHL2,
      All,
      Blinky
   }

   /// <summary>
   /// Values run from 0 in declaration order. nu0 and nu1 fill positions 4 and 11, so LVS1Red stays
   /// at 5 and TempHumidity at 12. Removing them would renumber every later LED.
   /// </summary>
   public enum EM7NewLedSet {
      LVM1Red,
      LVM2Yel,
      LVM3Blue,
      LVGnd,
      nu0,
      LVS1Red,
      LVS2Yel,
      LVS3Blue,
      LVN,

      HVS1Red,
      HVS2Yel,
      nu1,
      TempHumidity,

      LTC,
      StrobeDim,
      StrobeFull
   }

   /// <summary>
   /// Undefined takes value 0, so each R-numbered member's value equals its three-digit number. For
   /// example, R001 is 1 and R148_Strobe is 148. The UNUSED members keep that match, so never
   /// delete or reorder them, and insert new members only at the end.
   /// </summary>
   public enum EM7RelayBitLabel {
      Undefined,
      R001_LVSp_DIS_LATCH_EN,
      R002_UNUSED2,
      R003_UNUSED3,
      R004_HVSp_HVS1_EN,
      R005_HVSp_HVS2_EN,
      R006_UNUSED6,
      R007_UNUSED7,
      R008_HV_CABLE_EN,
      R009_HVS1_EN,
      R010_HVS2_EN,
      R011_GRD_SH1I_EN,
      R012_M1Ip_SH1I_EN,
      R013_M2Ip_SH1I_EN,
      R014_GRD_SH2I_EN,
      R015_M1Ip_SH2I_EN,
      R016_M2Ip_SH2I_EN,
      R017_UNUSED17,
      R018_UNUSED18,
      R019_UNUSED19,
      R020_HVSn_MIIp_LATCH_EN,
      R021_LVSn_MIIp_LATCH_EN,
      R022_M1In_GRD_EN_FPGA,
      R023_M2In_GRD_EN_FPGA,
      R024_GRD_SLNI_LATCH_EN,
      R025_M1Ip_SLNI_EN_FPGA,
      R026_M2Ip_SLNI_EN_FPGA,
      R027_PFCn_SLNI_LATCH_EN,
      R028_GRD_SLAI_LATCH_EN,
      R029_M1Ip_SLAI_EN_FPGA,
      R030_M2Ip_SLAI_EN_FPGA,
      R031_LVSp_SLAI_LATCH_EN,
      R032_GRD_SLBI_LATCH_EN,
      R033_M1Ip_SLBI_EN_FPGA,
      R034_M2Ip_SLBI_EN_FPGA,
      R035_LVSp_SLBI_LATCH_EN,
      R036_GRD_SLCI_LATCH_EN,
      R037_M1Ip_SLCI_EN_FPGA,
      R038_M2Ip_SLCI_EN_FPGA,
      R039_LVSp_SLCI_LATCH_EN,
      R040_LVSp_SLEI_LATCH_EN,
      R041_PFCp_SLEI_LATCH_EN,
      R042_UNUSED42,
      R043_UNUSED43,
      R044_DCIR_LVRF_EN,
      R045_GRD_LVR_EN,
      R046_LVRF_LVR_EN,
      R047_M1Ip_LVR_EN,
      R048_M2Ip_LVR_EN,
      R049_GRD_LVB_EN,
      R050_M1Ip_LVB_EN,
      R051_M2Ip_LVB_EN,
      R052_GRD_LVY_EN,
      R053_M1Ip_LVY_EN,
      R054_M2Ip_LVY_EN,
      R055_DCIR_LVGF_EN,
      R056_GRD_LVG_EN,
      R057_LVGF_LVG_EN,
      R058_M1Ip_LVG_EN,
      R059_M2Ip_LVG_EN,
      R060_GNDCONT_EN,
      R061_LVRF_DCIR_EN,
      R062_DCIR_EXTRA1_EN,
      R063_DCIR_HVDC_EN,
      R064_HVS1_DCIR_EN,
      R065_HVS2_DCIR_EN,
      R066_UNUSED66,
      R067_UNUSED67,
      R068_MIVn_EXIn_EN,
      R069_MIVp_EXIp_EN,
      R070_MVVn_EXVn_EN,
      R071_MVVn_GRD_EN,
      R072_MVVn_MR1n_EN,
      R073_MVVn_MR2n_EN,
      R074_MVVp_EXVp_EN,
      R075_MVVp_LVSVp_EN,
      R076_MVVp_MR1p_EN,
      R077_MVVp_MR2p_EN,
      R078_UNUSED78,
      R079_UNUSED79,
      R080_M1Vn_DCRVn_EN,
      R081_M1Vn_EXVn_EN,
      R082_M1Vn_GRD_EN,
      R083_M1Vn_LVB_EN,
      R084_M1Vn_LVG_EN,
      R085_M1Vn_LVR_EN,
      R086_M1Vn_LVSVp_EN,
      R087_M1Vn_LVY_EN,
      R088_M1Vn_MR1n_EN,
      R089_M1Vn_MR2n_EN,
      R090_M1Vn_SH1V_EN,
      R091_M1Vn_SH2V_EN,
      R092_M1Vn_SLAV_EN,
      R093_M1Vn_SLBV_EN,
      R094_M1Vn_SLCV_EN,
      R095_M1Vn_SLNV_EN,
      R096_M1Vp_DCRVp_EN,
      R097_M1Vp_EXVp_EN,
      R098_M1Vp_GRD_EN,
      R099_M1Vp_LVB_EN,
      R100_M1Vp_LVR_EN,
      R101_M1Vp_LVSVp_EN,
      R102_M1Vp_LVY_EN,
      R103_M1Vp_MR1p_EN,
      R104_M1Vp_MR2p_EN,
      R105_M1Vp_SLAV_EN,
      R106_M1Vp_SLBV_EN,
      R107_M1Vp_SLCV_EN,
      R108_M1Vp_SLEV_EN,
      R109_UNUSED109,
      R110_UNUSED110,
      R111_UNUSED111,
      R112_M2Vn_DCRVn_EN,
      R113_M2Vn_EXIn_EN,
      R114_M2Vn_GRD_EN,
      R115_M2Vn_LVB_EN,
      R116_M2Vn_LVG_EN,
      R117_M2Vn_LVR_EN,
      R118_M2Vn_LVSVp_EN,
      R119_M2Vn_LVY_EN,
      R120_M2Vn_MR1n_EN,
      R121_M2Vn_MR2n_EN,
      R122_M2Vn_SH1V_EN,
      R123_M2Vn_SH2V_EN,
      R124_M2Vn_SLAV_EN,
      R125_M2Vn_SLBV_EN,
      R126_M2Vn_SLCV_EN,
      R127_M2Vn_SLNV_EN,
      R128_M2Vp_DCRVp_EN,
      R129_M2Vp_EXIp_EN,
      R130_M2Vp_GRD_EN,
      R131_M2Vp_LVB_EN,
      R132_M2Vp_LVR_EN,
      R133_M2Vp_LVSVp_EN,
      R134_M2Vp_LVY_EN,
      R135_M2Vp_MR1p_EN,
      R136_M2Vp_MR2p_EN,
      R137_M2Vp_SLAV_EN,
      R138_M2Vp_SLBV_EN,
      R139_M2Vp_SLCV_EN,
      R140_M2Vp_SLEV_EN,
      R141_UNUSED141,
      R142_UNUSED142,
      R143_UNUSED143,
      R144_M1In_CAL_EN_FPGA,
      R145_M1Ip_CAL_EN_FPGA,
      R146_M2In_CAL_EN_FPGA,
      R147_M2Ip_CAL_EN_FPGA,
      R148_Strobe
   }

   /// <summary>
   /// DUALM7 is value 0, so an unset mode field reads as DUALM7 rather than as no mode.
   /// </summary>
   public enum EHVMode {
      DUALM7,
      SINGLEM7,
      SINGLEM4,
      M5400,
      M5500,
      M5SIM
   }

   /// <summary>
   /// StandardUST is value 0 and therefore the default test type.
   /// </summary>
   public enum EHotCollarTestType {
      StandardUST,
      LegacyGST,
      LegacyGRD
   }

   /// <summary>
   /// UNDEFINED is value 0. All members, including the long run of LVTTR vector-group variants,
   /// take implicit values in declaration order. Inserting a member in the middle renumbers every
   /// later test, so add new tests only at the end.
   /// </summary>
   public enum ETest {
      UNDEFINED,
      CIRC,
      XREF,
      POWERFACTOR,
      CAPBANK_EXTREF,
      EXTREF,
      EXTREF_GST,
      LEAKAGEREACTANCE,
      LEAKAGEREACTANCE_WYE,
      LEAKAGEREACTANCE_DELTA,
      LEAKAGEREACTANCE_SINGLE,
      LEAKAGEREACTANCE_WYE_3PHASEEQUIV,
      EXCITATION,
      EXCITATION_DELTA_A,
      EXCITATION_DELTA_B,
      EXCITATION_DELTA_C,
      EXCITATION_WYE_A,
      EXCITATION_WYE_B,
      EXCITATION_WYE_C,
      EXCITATION_WYE_INACCESSIBLE_NEUTRAL_A,
      EXCITATION_WYE_INACCESSIBLE_NEUTRAL_B,
      EXCITATION_WYE_INACCESSIBLE_NEUTRAL_C,
      EXCITATION_SINGLE,
      CALIBRATION,
      LVTTR,
      BUSHING,
      HOTCOLLAR,
      VFPF,
      SURGEARRESTER,
      OLTC_DRM,
      DOBLETTR,
      WINDINGRESISTANCE,
      WINDINGRESISTANCE_DELTA,
      WINDINGRESISTANCE_SINGLE,
      DFR,
      OVERALL,
      DOBLEDC,
      KNEEPOINT,
      CONTACTRESISTANCE,
      SF6CAPACITOR,
      VFLEAKAGEREACTANCE,
      DEMAGNETIZATION,
      OVERALL_PT_ONE_SECONDARY,
      OVERALL_PT_TWO_SECONDARIES,
      OVERALL_PT_THREE_SECONDARIES,
      LVTTR_Yn_Yn_0_CW,
      LVTTR_Yn_Yn_6_CW,
      LVTTR_Yn_Zn_1_CW,
      LVTTR_Yn_Zn_5_CW,
      LVTTR_Yn_Zn_7_CW,
      LVTTR_Yn_Zn_11_CW,
      LVTTR_D_D_0_CW,
      LVTTR_D_D_6_CW,
      LVTTR_Yn_D_1_CW,
      LVTTR_Yn_D_7_CW,
      LVTTR_Yn_D_11_CW,
      LVTTR_Yn_D_5_CW,
      LVTTR_D_Yn_5_CW,
      LVTTR_D_Yn_11_CW,
      LVTTR_D_Yn_1_CW,
      LVTTR_D_Yn_7_CW,
      LVTTR_Y_Y_0_CW,
      LVTTR_Y_Y_6_CW,
      LVTTR_Y_Z_1_CW,
      LVTTR_Y_Z_5_CW,
      LVTTR_Y_Z_7_CW,
      LVTTR_Y_Z_11_CW,
      LVTTR_Z_Y_5_CW,
      LVTTR_Z_Y_11_CW,
      LVTTR_Y_D_1_CW,
      LVTTR_Y_D_7_CW,
      LVTTR_Y_D_11_CW,
      LVTTR_Y_D_5_CW,
      LVTTR_Y_Yn_0_CW,
      LVTTR_Y_Yn_6_CW,
      LVTTR_Y_Zn_1_CW,
      LVTTR_Y_ZYn_5_CW,
      LVTTR_Y_Zn_7_CW,
      LVTTR_Y_Zn_11_CW,
      LVTTR_D_Y_5_CW,
      LVTTR_D_Y_11_CW,
      LVTTR_D_Y_1_CW,
      LVTTR_D_Y_7_CW,
      LVTTR_D_Z_0_CW,
      LVTTR_D_Z_6_CW,
      LVTTR_Yn_Y_0_CW,
      LVTTR_Yn_Y_6_CW,
      LVTTR_Yn_Z_1_CW,
      LVTTR_Yn_Z_5_CW,
      LVTTR_Yn_Z_7_CW,
      LVTTR_Yn_Z_11_CW,
      LVTTR_Zn_Y_1_CW,
      LVTTR_Zn_Y_7_CW,
      LVTTR_Zn_Y_11_CW,
      LVTTR_Zn_Y_5_CW,
      LVTTR_1PH_1PH_0_CW,
      LVTTR_ATD_0_CW,
      LVTTR_ATYn_0_CW,
      LVTTR_AT1PH_0_CW,
      LVTTR_ATYn_Yn_0_CW,
      LVTTR_ATYn_Yn_6_CW,
      LVTTR_ATYn_Y_0_CW,
      LVTTR_ATYn_Y_6_CW,
      LVTTR_ATYn_D_1_CW,
      LVTTR_ATYn_D_7_CW,
      LVTTR_ATYn_D_11_CW,
      LVTTR_ATYn_D_5_CW,
      LVTTR_ATD_D_0_CW,
      LVTTR_ATD_D_6_CW,
      LVTTR_ATD_Yn_5_CW,
      LVTTR_ATD_Yn_11_CW,
      LVTTR_ATD_Yn_1_CW,
      LVTTR_ATD_Yn_7_CW,
      LVTTR_ATD_Y_5_CW,
      LVTTR_ATD_Y_11_CW,
      LVTTR_ATD_Y_1_CW,
      LVTTR_ATD_Y_7_CW,
      LVTTR_ATYn_Zn_1_CW,
      LVTTR_ATYn_Zn_5_CW,
      LVTTR_ATYn_Zn_7_CW,
      LVTTR_ATYn_Zn_11_CW,
      LVTTR_AT1PH_1PH_0_CW,
      /// <summary>
      /// This member occupies a slot between the autotransformer variants and the YnZn group.
      /// Removing it would shift the value of every member after it.
      /// </summary>
      LVTTR_NotYetDefined,
      LVTTR_YnZn_YnZn_0_CW,
      LVTTR_YnZn_YnZn_6_CW,
      LVTTR_YnZn_D_1_CW,
      LVTTR_YnZn_D_7_CW,
      LVTTR_YnZn_D_11_CW,
      LVTTR_YnZn_D_5_CW,
      LVTTR_D_YnZn_5_CW,
      LVTTR_D_YnZn_11_CW,
      LVTTR_D_YnZn_1_CW,
      LVTTR_D_YnZn_7_CW,
      LVTTR_YZ_D_1_CW,
      LVTTR_YZ_D_7_CW,
      LVTTR_YZ_D_11_CW,
      LVTTR_YZ_D_5_CW,
      LVTTR_YZ_YnZn_0_CW,
      LVTTR_YZ_YnZn_6_CW,
      LVTTR_YZ_YZ_0_CW,
      LVTTR_YZ_YZ_6_CW,
      LVTTR_D_YZ_5_CW,
      LVTTR_D_YZ_11_CW,
      LVTTR_D_YZ_1_CW,
      LVTTR_D_YZ_7_CW,
      LVTTR_YnZn_YZ_0_CW,
      LVTTR_YnZn_YZ_6_CW,
      LVTTR_1PH_1PH_CW,
      LVTTR_ATYn_YnZn_0_CW,
      LVTTR_ATYn_YnZn_6_CW,
      LVTTR_ATYn_YZ_0_CW,
      LVTTR_ATYn_YZ_6_CW,
      SFRA
   }
}
