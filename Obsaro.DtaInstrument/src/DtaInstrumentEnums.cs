namespace Obsaro.DtaInstrument
{
    using System;

    #region Enums

    /// <summary>
    /// Name to enforce Low Voltage Leads
    /// </summary>
    public enum ELowVoltageLeadEnforcement
    {
        /// <summary>
        /// No Low Voltage Enforcement (Not for Verifier)
        /// </summary>
        LowVoltage_None = 0,
        /// <summary>
        /// Yellow and Blue Low Voltage Leads are Enforced (legacy/MCM)
        /// </summary>
        LowVoltage_Blue = 0x02,
        /// <summary>
        /// Yellow and Red Low Voltage Leads are Enforced
        /// </summary>
        LowVoltage_Red = 0x04,
        /// <summary>
        /// Yellow Low Voltage Leads is Enforced
        /// </summary>
        LowVoltage_Yellow = 0x08,
        /// <summary>
        /// Ground Low Voltage Lead is Enforced
        /// </summary>
        LowVoltage_Ground = 0x10
    }

    /// <summary>
    /// Axis Calculation type
    /// </summary>
    public enum ECalculation
    {
        /// <summary>
        /// Series Model
        /// </summary>
        SERIES_MODEL,

        /// <summary>
        /// Parallel Model
        /// </summary>
        PARALLEL_MODEL,
    };

    /// <summary>
    /// Instrument type
    /// </summary>
    public enum EInstrument
    {
        /// <summary>
        /// M4000 series instrument family
        /// </summary>
        INSTR_M4I,

        /// <summary>
        /// M4000 series with Sweep
        /// </summary>
        INSTR_M4U,

        /// <summary>
        /// Modular Control Module
        /// </summary>
        INSTR_MCM,

        /// <summary>
        /// Master for M7200, M58XX, M5500
        /// </summary>
        INSTR_M7,

        /// <summary>
        /// M7200 Verifier
        /// </summary>
        INSTR_M7200,

        /// <summary>
        /// M5400 Ohm Meter
        /// </summary>
        INSTR_M5400,

        /// <summary>
        /// M5500 CT / OLTCRAt
        /// </summary>
        INSTR_M5500,

        /// <summary>
        /// M5SIM (simulator)
        /// </summary>
        INSTR_M5SIM,

        /// <summary>
        /// Unknown Instrument
        /// </summary>
        Undefined,
        INSTR4100,
        INSTR5300,
        INSTR5400,
        INSTR5500,
        INSTR7200_100kV,
        INSTR7200_10kV,
        INSTR_M4000,
        M4000,
        M4100,
        M4100A,
        M4100B,
        M4X00,
        M5400,
        M5500,
        M7200,
        M7X00,
        M_UnknownModel,
        SFRA,
        Unknown,
    };

    /// <summary>
    /// Filter type increases the duration of a cycle and the quality of the result 
    /// </summary>
    public enum EFilter
    {
        /// <summary>
        /// M4100 and M7100 only
        /// </summary>
        FIR_FAST_RESULTS,

        /// <summary>
        /// M4100 and M7100 only
        /// </summary>
        FIR_SLOW_RESULTS,

        /// <summary>
        /// may be used with any of the instruments[but be careful, it has the longest settling time of all the filter types]
        /// This is the filter that should be used for DC test features like insulation resistance, contact resistance,
        /// </summary>
        LOWPASS_AVERAGED,

        /// <summary>
        /// This filter immediately returns the latest
        /// second of sampled values at the time the filter is called.You may call this as fast as you like,  though calling it more often than twice per second per target
        /// is not recommended and likely may not simply because the internal sampling might not be complete yet.
        /// Please take care to not confuse this mode with the DFR method of getting results, and also don't use this mode, believing it is okay to call more frequently
        /// because it does not filter anything.</summary>
        LATEST_SIGNAL_LEVEL,

        /// <summary>
        /// This filter is used primarily by the M4100 for TCD: it provides adaptive resonance, staircase and cosine testing of
        /// the transformer capacitance
        /// </summary>
        RESONATOR,

        /// <summary>
        /// Digital Fault Recorder
        /// </summary>
        DFR_GET_V_AND_I_RMS_VALUES,
        FIR_48_HZ,
    }

    /// <summary>
    /// Firmware image type
    /// </summary>
    public enum EFirmware
    {
        /// <summary>
        /// PowerPC RamDisk
        /// </summary>
        PPC_RAMDISK,

        /// <summary>
        /// PowerPC Kernel
        /// </summary>
        PPC_KERNEL,

        /// <summary>
        /// M4000 / M5000 8051 Firmware
        /// </summary>
        PUC_8051,

        /// <summary>
        /// M7100 PPC Firmware
        /// </summary>
        M7100_Firmware,

        /// <summary>
        /// M5500 PPC Firmware
        /// </summary>
        M5500_Firmware,

        /// <summary>
        /// Unknown Firmware
        /// </summary>
        UNKNOWN,
        Amplifier,
        FIRMWARE_AMP,
        FIRMWARE_KERNEL,
        FIRMWARE_M7X00,
        FIRMWARE_MSFR5500,
        FIRMWARE_RAMDISK,
        Kernel,
        M7x00,
        RamDisk,
    };

    /// <summary>
    /// State of firmware burn-in
    /// </summary>
    public enum EFirmwareBurninState
    {
        /// <summary>
        /// In the middle of the burn-in process
        /// </summary>
        IN_PROGRESS,

        /// <summary>
        /// Burn-in process has successfully completed
        /// </summary>
        COMPLETED,

        /// <summary>
        /// Burn-in process has failed and the firmware image needs to be re-centered
        /// </summary>
        RETRY,

        /// <summary>
        /// State unknown
        /// </summary>
        UNKNOWN,
        CLOSEFILE_BEGIN,
        CLOSEFILE_RETRY,
        CloseFile,
        Complete,
        DONE,
        Retry,
    };

    /// <summary>
    /// Direction the frequency is to be adjusted
    /// </summary>
    public enum EFrequencyAdjustmentDirection
    {
        /// <summary>
        /// Increase the frequency
        /// </summary>
        INCREMENT = 1,

        /// <summary>
        /// Decrease the frequency
        /// </summary>
        DECREMENT
    };

    /// <summary>
    /// Percentage for frequency range adjustment
    /// </summary>
    public enum EFrequencyPCT
    {
        /// <summary>
        /// Adjust frequency range by 5%
        /// </summary>
        FREQ_5PCT,

        /// <summary>
        /// Adjust frequency range by 10%
        /// </summary>
        FREQ_10PCT
    };

    /// <summary>
    /// Connection Type (Name, Number, Size)
    /// </summary>
    public enum ECommPortType
    {
        /// <summary>
        /// Undefined port type
        /// </summary>
        Undefined,

        /// <summary>
        /// Generic port for serial
        /// </summary>
        Serial,

        /// <summary>
        /// Generic port for Network
        /// </summary>
        Network,

        /// <summary>
        /// USB port
        /// </summary>
        Usb,

        /// <summary>
        /// Bluetooth
        /// </summary>
        Bluetooth,
        TCPIP,
        USB,
    };

    /// <summary>
    /// Status of board
    /// </summary>
    public enum EBoardStatus
    {
        /// <summary>
        /// Board status has not been set.
        /// </summary>
        NONE = -1,

        /// <summary>
        /// Board is disabled
        /// </summary>
        DISABLED,

        /// <summary>
        /// Board is enabled
        /// </summary>
        ENABLED,

        /// <summary>
        /// Status calculation is not applicable to this board.
        /// </summary>
        NA
    };

    /// <summary>
    /// Instrument calibration type
    /// </summary>
    public enum ECalibration
    {
        /// <summary>
        /// Undefined Calibration
        /// </summary>
        UNDEFINED,

        /// <summary>
        /// This is the same as calling StartReferenceVerification()
        /// </summary>
        REF_VERIFY,

        /// <summary>
        /// Field diagnostics
        /// </summary>
        FIELD_RECAL,
        FieldReCalibration,
        Recalibration,
        Reset,
        Verification,
        kGainPhaseNominal,
    }

    /// <summary>
    /// Individual Phase for the field cal test
    /// </summary>
    public enum EFieldCalibrationTest
    {
        /// <summary>
        /// Start of cal test
        /// </summary>
        FCTEST_START = 0,

        /// <summary>
        /// Field Cal Test, Current 300uA
        /// </summary>
        FCTEST_300UA = 1,

        /// <summary>
        /// Field Cal Test, Current 1mA
        /// </summary>
        FCTEST_1MA = 2,

        /// <summary>
        /// Field Cal Test, Current 3mA
        /// </summary>
        FCTEST_3MA = 3,

        /// <summary>
        /// Field Cal Test, Current 10mA
        /// </summary>
        FCTEST_10MA = 4,

        /// <summary>
        /// Field Cal Test, Current 30mA
        /// </summary>
        FCTEST_30MA = 5,

        /// <summary>
        /// Field Cal Test, Current 100mA
        /// </summary>
        FCTEST_100MA = 6,

        /// <summary>
        /// Field Cal Test, Current 300mA
        /// </summary>
        FCTEST_300MA = 7,

        /// <summary>
        /// Field Cal Test, Guard test
        /// Seems not to be used.
        /// </summary>
        RFTEST_GUARD = 8,

        /// <summary>
        /// Setting up the harness for RF6000 measurements
        /// </summary>
        RFTEST_GST_SETUP = 9,

        /// <summary>
        /// Field Cal Test, RF6000 loss measurement
        /// after RFTEST_GST_SETUP has been run
        /// </summary>
        RFTEST_GST_LOSS = 10,
        Undefined,
        Verify1800V,
        Verify300V,
        Verify30V,
        Verify3KV,
        Verify3V,
        Verify5000R,
        Verify500R,
        Verify50R,
        Verify90V,
        Verify9KV,
        kGainPhase1MA,
        kGainPhase1MForce,
        kGainPhase1MMag,
        kGainPhase3MA,
        kGainPhase3UA,
        kGainPhase5K,
        kGainPhase60K,
        kGuardLoss55KV,
        kResGST10kV,
        kResGST2_5kV,
    }

    /// <summary>
    /// Test type, AC or DC
    /// </summary>
    public enum EAC_DC
    {
        /// <summary>
        /// Perform an AC test
        /// </summary>
        AC_TEST,

        /// <summary>
        /// Perform a DC test
        /// </summary>
        DC_TEST
    };

    /// <summary>
    /// Possible System Base frequency (50/60 Hertz)
    /// </summary>
    public enum EBaseFrequency
    {
        /// <summary>
        /// 50Hz Test
        /// </summary>
        FREQ_50HZ,

        /// <summary>
        /// 60Hz Test
        /// </summary>
        FREQ_60HZ
    };

    /// <summary>
    /// Current Range (Auto, 10mA, 1mA, 100uA)
    /// </summary>
    public enum ECurrentRange
    {
        /// <summary>
        /// Auto ranging of current
        /// </summary>
        CR_AUTO,

        /// <summary>
        /// 10A range
        /// </summary>
        CR_10A,

        /// <summary>
        /// 3A range
        /// </summary>
        CR_3A,

        /// <summary>
        /// 1A range
        /// Maps to Range 6
        /// </summary>
        CR_1A,

        /// <summary>
        /// 300mA range
        /// </summary>
        CR_300MA,

        /// <summary>
        /// 100mA range
        /// </summary>
        CR_100MA,

        /// <summary>
        /// 30mA range
        /// </summary>
        CR_30MA,

        /// <summary>
        /// 10mA range
        /// </summary>
        CR_10MA,

        /// <summary>
        /// 3mA range
        /// </summary>
        CR_3MA,

        /// <summary>
        /// 1mA range
        /// </summary>
        CR_1MA,

        /// <summary>
        /// 300uA range
        /// </summary>
        CR_300UA,

        /// <summary>
        /// No range selected
        /// </summary>
        CR_NONE,
        CR_LOW,
    };

    /// <summary>
    /// Type of calibration boards
    /// </summary>
    public enum ECalibrationBoard
    {
        /// <summary>
        /// 410 MHz Cal board
        /// </summary>
        M4150,

        /// <summary>
        /// 202.2 MHz Cal Board 
        /// </summary>
        M4151,

        /// <summary>
        /// Neither board
        /// </summary>
        NONE,
        Insulation,
        Standard,
    };

    /// <summary>
    /// Board location
    /// </summary>
    /// 
    public enum Board
    {
        /// <summary>
        /// Guard CAL
        /// </summary>
        GUARD_CAL,
        /// <summary>
        /// MAIN MODULE REFERENCE CAL Board (M7200 Core)
        /// </summary>
        MAIN_REF_CAL,
        /// <summary>
        /// FIELD GUARD REFERENCE CAL Board
        /// </summary>
        FIELD_REF_CAL,
        /// <summary>
        /// MODESWITCH CAL Board
        /// </summary>
        MODESWITCH_CAL,
        /// <summary>
        /// BP FACTORY CAL BOARD
        /// </summary>
        BP_FACTORY_CAL,
        /// <summary>
        /// BP FIELD GUARD REFERENCE CAL Board
        /// </summary>
        BP_FIELD_CAL,
        /// <summary>
        /// Undefined
        /// </summary>
        UNDEFINED
    }

    /// <summary>
    /// Machine states
    /// </summary>
    public enum DATA_STATE : int
    {
        /// <summary>
        /// Valid answer 
        /// </summary>
        Valid = 0,

        /// <summary>
        /// Ranging is in progress
        /// </summary>
        Ranging = 1,

        /// <summary>
        /// PSC is ramping in progress
        /// </summary>
        Ramping = 2,

        /// <summary>
        /// Fine tuning the amplitude
        /// </summary>
        FineTuning = 4,

        /// <summary>
        /// Frequency change is in progress
        /// </summary>
        FrequencyChange = 8,

        /// <summary>
        /// Driving of subcycles
        /// </summary>
        SubcycleResults = 16,

        /// <summary>
        /// DC Calibration in progress
        /// </summary>
        DeterminingDCOffset = 32,

        /// <summary>
        /// Amplitude exceeds input range (general saturation)
        /// </summary>
        AmplitudeExceedsInputRange = 0x0040,

        /// <summary>
        /// No signals available (low signal processors)
        /// </summary>
        NoDetectableSignals = 0x0080,

        /// <summary>
        /// Signal is outside the target zone (either 75% of range or above 40Hz
        /// </summary>
        OutsideTargetZone = 0x0100,

        /// <summary>
        /// Test stop request has been acknowledged
        /// </summary>
        RampdownInProgress = 0x0200,

        /// <summary>
        /// Discharge is in progress
        /// </summary>
        DischargeInProgress = 0x0400,

        /// <summary>
        /// Sources dischanged or they have been dischared as a part of the stop test process
        /// </summary>
        SourcesDischarged = 0x0800,

        /// <summary>
        /// The filter has not settled unless test has just started or frequency has changed
        /// </summary>
        FilterNotSettled = 0x1000,

        /// <summary>
        /// For power factor it's running the current test to determine the upper limit of range 8 or 9
        /// </summary>
        MaxAchievableCurrent = 0x8000,

        /// <summary>
        /// Undefined readback from the instrument
        /// </summary>
        Undefined = 0xFFFF,
    }

    /// <summary>
    /// Software generated Test Number
    /// </summary>
    public enum EM4CommandNumber
    {
        /// <summary>
        /// Unknown
        /// </summary>
        M4K_READ_APPL_ID = 1,

        /// <summary>
        /// This command causes the instrument to start the download of the primary firmware image that is
        /// contained in the NVRAM located in the ANC.
        /// </summary>
        M4K_START_PON,

        /// <summary>
        /// This command initializes the test parameters for the instrument
        /// </summary>
        M4K_INIT_TEST_PARAMS,

        /// <summary>
        /// Tells the instrument to update the test params element of the test parameter structure
        /// </summary>
        M4K_UPDATE_TEST_PARAMS,

        /// <summary>
        /// Tells the M4K MCM to setup for a test session
        /// </summary>
        M4K_START_TEST,

        /// <summary>
        /// Numbers in this enum follow declaration order from 1, so this member is 6; inserting a
        /// member anywhere above shifts every implicitly numbered command after it.
        /// </summary>
        M4K_REQ_TEST_RESULTS,

        /// <summary>
        /// Tells the M4K MCM to stop a test
        /// </summary>
        M4K_STOP_TEST,

        /// <summary>
        /// Implicitly numbered 8, sitting between the stop command at 7 and the unused slot at 9.
        /// </summary>
        M4K_RESTART_BOOT_LDR,

        /// <summary>
        /// Unused
        /// </summary>
        M4K_UNUSED,

        /// <summary>
        /// Write Application Parameters
        /// </summary>
        M4K_SEND_APP_PARAMS,

        /// <summary>
        /// Write Application Download
        /// </summary>
        M4K_DOWNLOAD_APP,

        /// <summary>
        /// End Application Download
        /// </summary>
        M4K_DOWNLOAD_COMPLETE,

        /// <summary>
        /// Tells the instrument to abort the download of executable code to flash
        /// </summary>
        M4K_ABORT_DOWNLOAD,

        /// <summary>
        /// Tells the instrument to search among executable code stored in the data flash partition and store the matching entry in its directory in RAM
        /// </summary>
        M4K_APP_SEARCH,

        /// <summary>
        /// Implicitly numbered 15, following the application search command at 14.
        /// </summary>
        M4K_READ_DIRECTORY,

        /// <summary>
        /// Tells the instrument to execute an application
        /// </summary>
        M4K_EXECUTE_APP,

        /// <summary>
        /// Implicitly 17, placed right after the execute command at 16.
        /// </summary>
        M4K_DELETE_APP,

        /// <summary>
        /// Implicitly numbered 18.
        /// </summary>
        M4K_REQ_THERMAL_DATA,


        /// <summary>
        /// Implicitly 19; the temperature bounds command at 20 comes straight after it.
        /// </summary>
        M4K_REQ_CAL_INFO,

        /// <summary>
        /// Tells the instrument to set new upper and lower temperature bounds
        /// </summary>
        M4K_SET_TEMP_BOUNDS, //THIS IS NOT PART OF THE DOCUMENTATION

        /// <summary>
        /// Implicitly numbered 21; the extended results request after it takes 22.
        /// </summary>
        M4K_REQ_CAL_COEFF,

        M4K_REQ_EXT_TEST_RESULTS,

        /// <summary>
        /// Relay matrix control
        /// </summary>
        M7K_RELAY_MATRIX,

        /// <summary>
        /// LED Control message to the back light
        /// </summary>
        M7K_LED_CONTROL,

        /// <summary>
        /// Implicitly 25, counting on from the relay matrix command at 23 and the LED command at
        /// 24.
        /// </summary>
        M7K_REQ_FRONT_PANEL_STAT,

        /// <summary>
        /// Provides the sample parameters
        /// </summary>
        M7K_SET_SAMPLE_PARAMS,

        /// <summary>
        /// Tells the instrument to increment or decrement the frequency for the system under test
        /// </summary>
        M7K_ADJUST_FREQUENCY,

        /// <summary>
        /// Implicitly numbered 28, after the frequency adjustment command at 27.
        /// </summary>
        M7K_LOAD_PSC_FPGA,

        /// <summary>
        /// Implicitly 29.
        /// </summary>
        M7K_LOAD_TAP_CHANGER,

        /// <summary>
        /// Implicitly 30; the configuration request after it becomes 31, so 32 is left unassigned
        /// before the explicit 33 below.
        /// </summary>
        M7K_FRONT_PANEL_MSG,

        /// <summary>
        /// Request configuration information
        /// Includes revision numbers of boards, serial numbers
        /// </summary>
        M7K_REQUEST_CONFIG,

        /// <summary>
        /// Set explicitly to 33, so the members after it count on from here rather than from the
        /// previous member.
        /// </summary>
        M7K_FW_INITIATE = 33,

        /// <summary>
        /// Implicitly 34, and the POST request after it is 35; 36 is never assigned.
        /// </summary>
        M7K_FW_BLOCK,

        /// <summary>
        /// Tells the instrument to perform the post tests
        /// </summary>
        M7K_REQUEST_POST,

        /// <summary>
        /// Set explicitly to 37, leaving 36 unused; the pause command is fixed at 39, so 38 is
        /// unassigned as well.
        /// </summary>
        M7K_CAPABILITIES = 37,

        /// <summary>
        /// Put M4k in a paused state.
        /// PC will still be able to request results.
        /// </summary>
        M7K_PAUSE = 39,

        /// <summary>
        /// A list of lead configurations
        /// </summary>   
        M7K_LEAD_CONFIGURATION,

        /// <summary>
        /// Return Diagnostic Results,  Language Text, Results Data, Fault Code
        /// </summary>
        M7K_REQ_DIAG_RESULTS,

        /// <summary>
        /// Tells the system to start the diagnostics session
        /// Diagnostics are self contained and only require a fixture item to run through
        /// and the leads, or the RF lead and the cable to run certain tests.
        /// </summary>
        M7K_START_DIAGS,

        /// <summary>
        /// Implicitly 43, after the lead configuration at 40, diagnostic results at 41 and start
        /// diagnostics at 42; 44 is skipped by the explicit 45 that follows.
        /// </summary>
        M7K_REQ_DIAG_STATUS,

        /// <summary>
        /// Set explicitly to 45.
        /// </summary>
        M7K_REQ_VERIF_RESULTS = 45,

        /// <summary>
        /// Implicitly numbered 46.
        /// </summary>
        M7K_REQ_VERIF_START,

        /// <summary>
        /// Implicitly 47; numbers 48 to 50 are unassigned because the next member is set to 51.
        /// </summary>
        M7K_REQ_VERIF_STATUS,

        /// <summary>
        /// Set explicitly to 51.
        /// </summary>
        M7K_INITCS_TEST_PARAMS = 51,

        /// <summary>
        /// Implicitly numbered 52.
        /// </summary>
        M7K_UPDATECS_TEST_PARAMS,

        /// <summary>
        /// Implicitly 53; the session start and end commands after it are 54 and 55.
        /// </summary>
        M7K_SET_DATETIME,

        /// <summary>
        /// Get the latest information for a test session with qualified timestamp
        /// </summary>
        M7K_START_TEST_SESSION,

        /// <summary>
        /// Stops the latest test session
        /// </summary>
        M7K_END_TEST_SESSION,

        /// <summary>
        /// Implicitly 56, so 57 is left unused ahead of the explicit 58 that follows.
        /// </summary>
        M7K_REQUEST_MISC_CONFIG,

        /// <summary>
        /// Request results from an OLTCDRM style msg
        /// </summary>
        M7K_REQUEST_OLTCDRM_RESULTS = 58,

        /// <summary>
        /// Set explicitly to 70, so nothing uses the numbers 59 to 69.
        /// </summary>
        M7K_CHECK_ACK_PROGRESS = 70,

        /// <summary>
        /// Implicitly numbered 71.
        /// </summary>
        M7K_CLEAR_NAK,

        /// <summary>
        /// Set explicitly to 83.
        /// </summary>
        M7K_REQUEST_DIAG_LIST = 83,

        /// <summary>
        /// Implicitly 84; the register commands after it start again at 32256 (0x7E00), a separate
        /// numbering block.
        /// </summary>
        M7K_REQUEST_PERFVERIFICATION_LIST,


        /// <summary>
        /// Write to M4000 Hardware Register
        /// </summary>
        M4K_WRITE_REGISTER = 32256,

        /// <summary>
        /// Read from M4000 Hardware Register
        /// </summary>
        M4K_READ_REGISTER,

        /// <summary>
        /// Perform OR Functionality on DTAE Regsiter
        /// </summary>
        M4K_OR_REGISTER,

        /// <summary>
        /// Perform AND Functionality on DTAE Regsiter
        /// </summary>
        M4K_AND_REGISTER,

        /// <summary>
        /// Write 16-bit value to EEPROM
        /// </summary>
        M4K_WRITE2_EEPROM,

        /// <summary>
        /// Write 32-bit value to EEPROM
        /// </summary>
        M4K_WRITE2_EEPROM32,

        /// <summary>
        /// Read 16-bit value from EEPROM
        /// </summary>
        M4K_READ2_EEPROM,

        /// <summary>
        /// Read 32-bit value from EEPROM
        /// </summary>
        M4K_READ2_EEPROM32,

        /// <summary>
        /// Write 4 bytes of data for calibration constant to EEPROM
        /// </summary>
        M4K_WRITE4_EEPROM,

        /// <summary>
        /// Write 4 bytes of data for calibration constant to EEPROM
        /// first 16 bits (2 bytes) may be ffff.
        /// </summary>
        M4K_WRITE4_EEPROM16,

        /// <summary>
        /// Read 4 bytes of data for calibration constant from EEPROM
        /// I've seen the FPGA respond with only 16 bits which IS valid
        /// </summary>
        M4K_READ4_EEPROM,

        /// <summary>
        /// Read 4 bytes of data for calibration constant from EEPROM
        /// first 16 bits (2 bytes) may be ffff.
        /// I've seen the FPGA respond with only 16 bits which IS valid
        /// </summary>
        M4K_READ4_EEPROM16,

        /// <summary>
        /// Verify CRC of data for calibration constant
        /// </summary>
        M4K_EEPROM_CHECKSUM,

        /// <summary>
        /// Implicitly 32269, counting from the register write command at 32256 through the EEPROM
        /// checksum command at 32268.
        /// </summary>
        M4K_ENABLE_SW_VERIFY,

        /// <summary>
        /// Implicitly numbered 32270; the guard, reference and system cal enables then follow at
        /// 32271 to 32273.
        /// </summary>
        M4K_SEND_TEST_WFORM,

        /// <summary>
        /// Enable Guard Cal Mode
        /// </summary>
        M4K_ENABLE_GUARD_CAL,

        /// <summary>
        /// Enable Reference Cal Mode
        /// </summary>
        M4K_ENABLE_REF_CAL,

        /// <summary>
        /// Enable System Cal Mode
        /// </summary>
        M4K_ENABLE_SYS_CAL,

        /// <summary>
        /// Tell M4000 to accept and burn 
        /// new reference calibration constants that are held in RAM
        /// </summary>
        M4K_UPDATE_REF_CAL,

        /// <summary>
        /// Tell M4000 to accept and burn 
        /// new guard calibration constants that are held in RAM
        /// </summary>
        M4K_UPDATE_GUARD_CAL,

        /// <summary>
        /// Tell M4000 to accept and burn 
        /// new system calibration constants that are held in RAM
        /// </summary>
        M4K_UPDATE_SYS_CAL,

        /// <summary>
        /// Request Calibration Coefficients
        /// </summary>
        M4K_READ_CAL_COEFF,

        /// <summary>
        /// Implicitly 32278, counting on after the three update-cal commands at 32274 to 32276 and
        /// the read-coefficients command at 32277.
        /// </summary>
        M4K_REQ_RAW_RESULTS,

        /// <summary>
        /// Request ADC Safety Monitoring
        /// </summary>
        M4K_ENABLE_SAFETY_MON,

        /// <summary>
        /// M4100 Chip Select Test
        /// </summary>
        M4K_CHIP_SELECT_TEST,

        /// <summary>
        /// Implicitly 32281, after the safety monitor command at 32279 and the chip select test at
        /// 32280.
        /// </summary>
        M4K_CONTINUOUS_WRITE,

        /// <summary>
        /// Implicitly 32282; 32283 is skipped because the next member is set to 32284.
        /// </summary>
        M4K_CONTINUOUS_READ,

        /// <summary>
        /// Set explicitly to 32284.
        /// </summary>
        M4K_FW_OPEN = 32284,

        /// <summary>
        /// Implicitly numbered 32285.
        /// </summary>
        M4K_FW_CLOSE,

        /// <summary>
        /// Implicitly 32286; numbers 32287 to 32290 are unassigned.
        /// </summary>
        M4K_FW_WRITE,

        /// <summary>
        /// Set explicitly to 32291; 32292 is skipped because the checksum request is fixed at 32293
        /// and the PSoC version request after it is implicitly 32294.
        /// </summary>
        M4K_FW_RESTART = 32291,

        /// <summary>
        /// Request Application Checksum
        /// </summary>
        M4K_FW_CHECKSUM = 32293,

        /// <summary>
        /// Get the ufw version (PSoC firmware)
        /// </summary>
        UFW_PUC_VERSION
    }

    #endregion
}
