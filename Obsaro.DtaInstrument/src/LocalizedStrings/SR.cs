/*
 * Serves localized text for instrument error codes, progress labels, test-step messages and
 * serial-port errors by looking up named entries in a compiled resource set. The outer class
 * exposes one static member per entry. Each of those members calls into the nested class, which
 * passes a key constant and the stored culture to one shared ResourceManager. No text is cached
 * here: every property read or method call performs a fresh lookup, so a change to Culture shows
 * up on the next read. The two members that take an argument run the looked-up text through
 * string.Format; all others return the stored text unchanged.
 */
namespace Obsaro.DtaInstrument.LocalizedStrings
{
    /// <summary>
    /// Holds no state of its own. Its members are thin getters whose bodies differ only in the key
    /// constant they pass on. Adding a string therefore takes three matching pieces: a property
    /// here, a key constant in Keys_SR, and a resource entry of the same name.
    /// </summary>
    internal class SR
    {
        /// <summary>
        /// Reads and writes the culture stored in Keys_SR rather than a copy of it, so both classes
        /// always see the same value. It starts as null, which ResourceManager treats as the
        /// calling thread's current UI culture. Because the backing field is static, one assignment
        /// applies to every caller in the process, whichever thread made it.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return Keys_SR.Culture;
            }
            // Assigning a culture affects only later lookups; strings already read keep the
            // language they were fetched in. Assigning null goes back to following the UI culture
            // of whichever thread performs each lookup.
            set
            {
                Keys_SR.Culture = value;
            }
        }

        /// <summary>
        /// Each getter in this class resolves its text at the moment of access, through
        /// Keys_SR.GetString with the matching key. Two reads of the same property can therefore
        /// return different text if Culture, or the thread's UI culture, changed in between.
        /// </summary>
        internal static string AckInProgress_ElapsedTime
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AckInProgress_ElapsedTime);
            }
        }

        /// <summary>
        /// Singular and plural forms are separate entries: Hour and Hours, and likewise for minutes
        /// and seconds. This class holds no count and makes no choice between them, so whoever
        /// reads these properties must pick the form that fits the number.
        /// </summary>
        internal static string AckInProgress_Hour
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AckInProgress_Hour);
            }
        }

        internal static string AckInProgress_Hours
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AckInProgress_Hours);
            }
        }

        internal static string AckInProgress_Minute
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AckInProgress_Minute);
            }
        }

        internal static string AckInProgress_Minutes
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AckInProgress_Minutes);
            }
        }

        internal static string AckInProgress_Second
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AckInProgress_Second);
            }
        }

        internal static string AckInProgress_Seconds
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.AckInProgress_Seconds);
            }
        }

        /// <summary>
        /// Properties prefixed DTAE_NAK each return the text of one named entry, and the property
        /// name, key constant and resource entry share one spelling. If the entry is absent from
        /// the requested culture and from the neutral resources, the getter returns null rather
        /// than throwing, so code that uses the result should allow for null.
        /// </summary>
        internal static string DTAE_NAK_ACQ_INIT_FAIL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_ACQ_INIT_FAIL);
            }
        }

        internal static string DTAE_NAK_ACQ_START_FAIL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_ACQ_START_FAIL);
            }
        }

        internal static string DTAE_NAK_ACQ_STOP_FAIL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_ACQ_STOP_FAIL);
            }
        }

        /// <summary>
        /// The ADC channel entries come as HIGH and LOW pairs for channels 1 through 4, eight
        /// separate keys in all. None is built from another or from a channel number, so each needs
        /// its own resource entry in every culture that should translate it.
        /// </summary>
        internal static string DTAE_NAK_ADC_CH1HIGH_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_ADC_CH1HIGH_ERR);
            }
        }

        internal static string DTAE_NAK_ADC_CH1LOW_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_ADC_CH1LOW_ERR);
            }
        }

        internal static string DTAE_NAK_ADC_CH2HIGH_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_ADC_CH2HIGH_ERR);
            }
        }

        internal static string DTAE_NAK_ADC_CH2LOW_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_ADC_CH2LOW_ERR);
            }
        }

        internal static string DTAE_NAK_ADC_CH3HIGH_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_ADC_CH3HIGH_ERR);
            }
        }

        internal static string DTAE_NAK_ADC_CH3LOW_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_ADC_CH3LOW_ERR);
            }
        }

        internal static string DTAE_NAK_ADC_CH4HIGH_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_ADC_CH4HIGH_ERR);
            }
        }

        internal static string DTAE_NAK_ADC_CH4LOW_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_ADC_CH4LOW_ERR);
            }
        }

        /// <summary>
        /// Per-converter entries come as FAULT and OVER pairs for ADC1 through ADC4. Like every
        /// getter here they take no argument, so the returned text cannot carry a reading or a
        /// converter number supplied at run time.
        /// </summary>
        internal static string DTAE_NAK_ADC1_FAULT
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_ADC1_FAULT);
            }
        }

        internal static string DTAE_NAK_ADC1_OVER
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_ADC1_OVER);
            }
        }

        internal static string DTAE_NAK_ADC2_FAULT
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_ADC2_FAULT);
            }
        }

        internal static string DTAE_NAK_ADC2_OVER
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_ADC2_OVER);
            }
        }

        internal static string DTAE_NAK_ADC3_FAULT
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_ADC3_FAULT);
            }
        }

        internal static string DTAE_NAK_ADC3_OVER
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_ADC3_OVER);
            }
        }

        internal static string DTAE_NAK_ADC4_FAULT
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_ADC4_FAULT);
            }
        }

        internal static string DTAE_NAK_ADC4_OVER
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_ADC4_OVER);
            }
        }

        internal static string DTAE_NAK_ALLOK_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_ALLOK_ERR);
            }
        }

        internal static string DTAE_NAK_BUSY_WITH_LAST_CMD
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_BUSY_WITH_LAST_CMD);
            }
        }

        internal static string DTAE_NAK_CBLIN_FPIO_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_CBLIN_FPIO_ERR);
            }
        }

        internal static string DTAE_NAK_CBLIN_MEAS_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_CBLIN_MEAS_ERR);
            }
        }

        internal static string DTAE_NAK_CBLIN_SOURCE_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_CBLIN_SOURCE_ERR);
            }
        }

        internal static string DTAE_NAK_CLIPPING_2_TRIES
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_CLIPPING_2_TRIES);
            }
        }

        internal static string DTAE_NAK_CY8C28545_VOLTS_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_CY8C28545_VOLTS_ERR);
            }
        }

        internal static string DTAE_NAK_DCOFFSET_UNCORRECTABLE
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_DCOFFSET_UNCORRECTABLE);
            }
        }

        internal static string DTAE_NAK_DISABLE_FPGA_PRIMARY_FAIL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_DISABLE_FPGA_PRIMARY_FAIL);
            }
        }

        internal static string DTAE_NAK_DISABLE_PRIMARY_FAIL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_DISABLE_PRIMARY_FAIL);
            }
        }

        internal static string DTAE_NAK_DISABLE_SOURCE1_FAIL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_DISABLE_SOURCE1_FAIL);
            }
        }

        internal static string DTAE_NAK_DISABLE_SOURCE2_FAIL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_DISABLE_SOURCE2_FAIL);
            }
        }

        internal static string DTAE_NAK_ECODE_MAX
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_ECODE_MAX);
            }
        }

        internal static string DTAE_NAK_FILTER_NULL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_FILTER_NULL);
            }
        }

        internal static string DTAE_NAK_FPFPGA_DATA_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_FPFPGA_DATA_ERR);
            }
        }

        internal static string DTAE_NAK_FPFPGA_READ_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_FPFPGA_READ_ERR);
            }
        }

        internal static string DTAE_NAK_FPGA_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_FPGA_ERR);
            }
        }

        internal static string DTAE_NAK_FPGA_RAMP_DOWN_FAIL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_FPGA_RAMP_DOWN_FAIL);
            }
        }

        internal static string DTAE_NAK_FPIO_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_FPIO_ERR);
            }
        }

        internal static string DTAE_NAK_HEARTBEAT_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_HEARTBEAT_ERR);
            }
        }

        internal static string DTAE_NAK_HUMIDITY_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_HUMIDITY_ERR);
            }
        }

        internal static string DTAE_NAK_I2C_MUX_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_I2C_MUX_ERR);
            }
        }

        internal static string DTAE_NAK_I2C_READ_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_I2C_READ_ERR);
            }
        }

        internal static string DTAE_NAK_I2C_SLAVE_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_I2C_SLAVE_ERR);
            }
        }

        internal static string DTAE_NAK_I2C_WRITE_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_I2C_WRITE_ERR);
            }
        }

        internal static string DTAE_NAK_I2CGW_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_I2CGW_ERR);
            }
        }

        internal static string DTAE_NAK_I2CGW_TO_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_I2CGW_TO_ERR);
            }
        }

        internal static string DTAE_NAK_INVALID_MEAS_CHANNEL_MODES
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_INVALID_MEAS_CHANNEL_MODES);
            }
        }

        internal static string DTAE_NAK_INVALID_POLARITY
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_INVALID_POLARITY);
            }
        }

        internal static string DTAE_NAK_IOCTL_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_IOCTL_ERR);
            }
        }

        internal static string DTAE_NAK_LCBLIN_FPIO_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_LCBLIN_FPIO_ERR);
            }
        }

        internal static string DTAE_NAK_LCBLIN_MEAS_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_LCBLIN_MEAS_ERR);
            }
        }

        internal static string DTAE_NAK_LCBLIN_SOURCE_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_LCBLIN_SOURCE_ERR);
            }
        }

        internal static string DTAE_NAK_LFPIO_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_LFPIO_ERR);
            }
        }

        internal static string DTAE_NAK_LPWR_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_LPWR_ERR);
            }
        }

        internal static string DTAE_NAK_MAIN_OVERLOAD
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_MAIN_OVERLOAD);
            }
        }

        internal static string DTAE_NAK_MAINREF_XML_DOWNLOAD_FAIL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_MAINREF_XML_DOWNLOAD_FAIL);
            }
        }

        internal static string DTAE_NAK_MAXVOLTAGE_REQ_EXCEEDED
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_MAXVOLTAGE_REQ_EXCEEDED);
            }
        }

        internal static string DTAE_NAK_MEAS_OVERLOAD
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_MEAS_OVERLOAD);
            }
        }

        internal static string DTAE_NAK_MOS_CONFIG_FILE_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_MOS_CONFIG_FILE_ERR);
            }
        }

        internal static string DTAE_NAK_MOS_TO_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_MOS_TO_ERR);
            }
        }

        internal static string DTAE_NAK_NOSPACE_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_NOSPACE_ERR);
            }
        }

        internal static string DTAE_NAK_OPCODE_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_OPCODE_ERR);
            }
        }

        internal static string DTAE_NAK_OVERCURRNEG_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_OVERCURRNEG_ERR);
            }
        }

        internal static string DTAE_NAK_OVERCURRPOS_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_OVERCURRPOS_ERR);
            }
        }

        internal static string DTAE_NAK_OVERVOLTNEG_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_OVERVOLTNEG_ERR);
            }
        }

        internal static string DTAE_NAK_OVERVOLTPOS_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_OVERVOLTPOS_ERR);
            }
        }

        internal static string DTAE_NAK_POST_ERROR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_POST_ERROR);
            }
        }

        internal static string DTAE_NAK_PSOC_BAD_AMPLIFIER_STATE
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_PSOC_BAD_AMPLIFIER_STATE);
            }
        }

        internal static string DTAE_NAK_PSOC_DAC_DISABLE
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_PSOC_DAC_DISABLE);
            }
        }

        internal static string DTAE_NAK_PSOC_DAC_ENABLE
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_PSOC_DAC_ENABLE);
            }
        }

        internal static string DTAE_NAK_PSOC_DISABLE_I2C_FAIL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_PSOC_DISABLE_I2C_FAIL);
            }
        }

        /// <summary>
        /// Source-stage entries are separate keys per stage: stages 1 to 3 for enable and disable,
        /// and stages 1 and 2 for the read keys further on. Nothing here builds a key from a stage
        /// number, so a further stage would need its own property, constant and resource entry.
        /// </summary>
        internal static string DTAE_NAK_PSOC_DISABLE_SOURCE_STAGE1_FAIL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_PSOC_DISABLE_SOURCE_STAGE1_FAIL);
            }
        }

        internal static string DTAE_NAK_PSOC_DISABLE_SOURCE_STAGE2_FAIL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_PSOC_DISABLE_SOURCE_STAGE2_FAIL);
            }
        }

        internal static string DTAE_NAK_PSOC_DISABLE_SOURCE_STAGE3_FAIL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_PSOC_DISABLE_SOURCE_STAGE3_FAIL);
            }
        }

        internal static string DTAE_NAK_PSOC_ENABLE_I2C_FAIL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_PSOC_ENABLE_I2C_FAIL);
            }
        }

        internal static string DTAE_NAK_PSOC_ENABLE_SOURCE_STAGE1_FAIL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_PSOC_ENABLE_SOURCE_STAGE1_FAIL);
            }
        }

        internal static string DTAE_NAK_PSOC_ENABLE_SOURCE_STAGE2_FAIL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_PSOC_ENABLE_SOURCE_STAGE2_FAIL);
            }
        }

        internal static string DTAE_NAK_PSOC_ENABLE_SOURCE_STAGE3_FAIL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_PSOC_ENABLE_SOURCE_STAGE3_FAIL);
            }
        }

        internal static string DTAE_NAK_PSOC_INIT_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_PSOC_INIT_ERR);
            }
        }

        internal static string DTAE_NAK_PSOC_NON_ZERO_STATUS
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_PSOC_NON_ZERO_STATUS);
            }
        }

        internal static string DTAE_NAK_PSOC_NOT_FOUND
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_PSOC_NOT_FOUND);
            }
        }

        internal static string DTAE_NAK_PSOC_READ_BACK_FAIL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_PSOC_READ_BACK_FAIL);
            }
        }

        internal static string DTAE_NAK_PSOC_READ_STAGE1_FAIL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_PSOC_READ_STAGE1_FAIL);
            }
        }

        internal static string DTAE_NAK_PSOC_READ_STAGE2_FAIL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_PSOC_READ_STAGE2_FAIL);
            }
        }

        internal static string DTAE_NAK_PSOC_TEMP_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_PSOC_TEMP_ERR);
            }
        }

        internal static string DTAE_NAK_PSOC_VOLT_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_PSOC_VOLT_ERR);
            }
        }

        internal static string DTAE_NAK_PSOC_WRITE_FAIL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_PSOC_WRITE_FAIL);
            }
        }

        internal static string DTAE_NAK_PSOC_WRITE_READ1_FAIL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_PSOC_WRITE_READ1_FAIL);
            }
        }

        internal static string DTAE_NAK_PSOC_WRITE_READ2_FAIL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_PSOC_WRITE_READ2_FAIL);
            }
        }

        internal static string DTAE_NAK_PWR_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_PWR_ERR);
            }
        }

        internal static string DTAE_NAK_RAMP_UP_FAIL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_RAMP_UP_FAIL);
            }
        }

        /// <summary>
        /// The CH1 and CH2 entries for DC offset, ranging start and ranging stop are fixed per
        /// channel. No member here takes a channel number, so the right property has to be chosen
        /// by name.
        /// </summary>
        internal static string DTAE_NAK_RANGE_DCOFFSET_CH1_FAIL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_RANGE_DCOFFSET_CH1_FAIL);
            }
        }

        internal static string DTAE_NAK_RANGE_DCOFFSET_CH2_FAIL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_RANGE_DCOFFSET_CH2_FAIL);
            }
        }

        internal static string DTAE_NAK_RANGE_POWER_SANITY_FAIL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_RANGE_POWER_SANITY_FAIL);
            }
        }

        internal static string DTAE_NAK_RANGE_SET_FAIL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_RANGE_SET_FAIL);
            }
        }

        internal static string DTAE_NAK_RANGING_START_CH1_FAIL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_RANGING_START_CH1_FAIL);
            }
        }

        internal static string DTAE_NAK_RANGING_START_CH2_FAIL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_RANGING_START_CH2_FAIL);
            }
        }

        internal static string DTAE_NAK_RANGING_STOP_CH1_FAIL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_RANGING_STOP_CH1_FAIL);
            }
        }

        internal static string DTAE_NAK_RANGING_STOP_CH2_FAIL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_RANGING_STOP_CH2_FAIL);
            }
        }

        internal static string DTAE_NAK_RELAY_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_RELAY_ERR);
            }
        }

        internal static string DTAE_NAK_SMBUS_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_SMBUS_ERR);
            }
        }

        internal static string DTAE_NAK_SOS_CONFIG_FILE_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_SOS_CONFIG_FILE_ERR);
            }
        }

        internal static string DTAE_NAK_SOS_TO_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_SOS_TO_ERR);
            }
        }

        internal static string DTAE_NAK_SOURCE_OVERLOAD
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_SOURCE_OVERLOAD);
            }
        }

        internal static string DTAE_NAK_SPCLK_INIT_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_SPCLK_INIT_ERR);
            }
        }

        internal static string DTAE_NAK_SPCLK_INVALID_FREQUENCY
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_SPCLK_INVALID_FREQUENCY);
            }
        }

        internal static string DTAE_NAK_SPCLK_NOT_FOUND
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_SPCLK_NOT_FOUND);
            }
        }

        internal static string DTAE_NAK_SPCLK_SET_FREQ_FAIL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_SPCLK_SET_FREQ_FAIL);
            }
        }

        internal static string DTAE_NAK_SPCLK_UPD_FAIL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_SPCLK_UPD_FAIL);
            }
        }

        internal static string DTAE_NAK_SPCLK_UPD_RNG
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_SPCLK_UPD_RNG);
            }
        }

        internal static string DTAE_NAK_TEMP2_LIMIT
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_TEMP2_LIMIT);
            }
        }

        internal static string DTAE_NAK_TEMP3_LIMIT
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_TEMP3_LIMIT);
            }
        }

        internal static string DTAE_NAK_TEMPERATURE_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_TEMPERATURE_ERR);
            }
        }

        internal static string DTAE_NAK_TIMEOUT_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_TIMEOUT_ERR);
            }
        }

        internal static string DTAE_NAK_TOS_CONFIG_FILE_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_TOS_CONFIG_FILE_ERR);
            }
        }

        internal static string DTAE_NAK_UNKNOWN_CHANNEL
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_UNKNOWN_CHANNEL);
            }
        }

        /// <summary>
        /// Nothing in this class chooses this entry over another. Which DTAE_NAK text is shown for
        /// a given condition is decided outside these getters; they only resolve text.
        /// </summary>
        internal static string DTAE_NAK_UNKNOWN_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_UNKNOWN_ERR);
            }
        }

        internal static string DTAE_NAK_VOLTAGE_AVAILABLE
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_VOLTAGE_AVAILABLE);
            }
        }

        internal static string DTAE_NAK_VOLTAGE_EXCEEDED
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_VOLTAGE_EXCEEDED);
            }
        }

        internal static string DTAE_NAK_WAVEFORM_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_WAVEFORM_ERR);
            }
        }

        internal static string DTAE_NAK_XML_ERR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.DTAE_NAK_XML_ERR);
            }
        }

        /// <summary>
        /// The four module identifier texts (MOS, PFC, SOS, TOS) are independent lookups. This
        /// class holds no mapping from any identifier value to one of them.
        /// </summary>
        internal static string EM7ModuleID_MOS
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.EM7ModuleID_MOS);
            }
        }

        internal static string EM7ModuleID_PFC
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.EM7ModuleID_PFC);
            }
        }

        internal static string EM7ModuleID_SOS
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.EM7ModuleID_SOS);
            }
        }

        internal static string EM7ModuleID_TOS
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.EM7ModuleID_TOS);
            }
        }

        /// <summary>
        /// Entries prefixed FPD follow the same pattern as the rest: a fresh, culture-dependent
        /// lookup with no arguments and no formatting.
        /// </summary>
        internal static string FPD_ByUser
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FPD_ByUser);
            }
        }

        internal static string FPD_Completed
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FPD_Completed);
            }
        }

        internal static string FPD_CurrentRMSRangeError
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FPD_CurrentRMSRangeError);
            }
        }

        internal static string FPD_Demagnetization
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FPD_Demagnetization);
            }
        }

        internal static string FPD_Discharging
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FPD_Discharging);
            }
        }

        internal static string FPD_Done
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FPD_Done);
            }
        }

        internal static string FPD_Initialization
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FPD_Initialization);
            }
        }

        internal static string FPD_Initializing
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FPD_Initializing);
            }
        }

        internal static string FPD_Instrument
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FPD_Instrument);
            }
        }

        internal static string FPD_MoveFailure
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FPD_MoveFailure);
            }
        }

        internal static string FPD_MoveOLTCDown
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FPD_MoveOLTCDown);
            }
        }

        internal static string FPD_MoveOLTCUp
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FPD_MoveOLTCUp);
            }
        }

        /// <summary>
        /// This getter, like FPD_RowX_PhaseY, FPD_TestingRowX and the FPD_X entries below, uses the
        /// key-only GetString overload. The stored text is therefore returned without
        /// string.Format, and any format items in it stay unfilled until some caller formats them.
        /// </summary>
        internal static string FPD_PhaseX
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FPD_PhaseX);
            }
        }

        internal static string FPD_RowX_PhaseY
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FPD_RowX_PhaseY);
            }
        }

        internal static string FPD_SystemError
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FPD_SystemError);
            }
        }

        internal static string FPD_TapChanger
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FPD_TapChanger);
            }
        }

        /// <summary>
        /// Direction pairs such as TapChangerDown and TapChangerUp, or MoveOLTCDown and MoveOLTCUp,
        /// are separate entries; nothing here selects a direction.
        /// </summary>
        internal static string FPD_TapChangerDown
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FPD_TapChangerDown);
            }
        }

        internal static string FPD_TapChangerUp
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FPD_TapChangerUp);
            }
        }

        internal static string FPD_TestCancelled
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FPD_TestCancelled);
            }
        }

        internal static string FPD_Testing
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FPD_Testing);
            }
        }

        internal static string FPD_TestingRowX
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FPD_TestingRowX);
            }
        }

        internal static string FPD_TestingStopped
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FPD_TestingStopped);
            }
        }

        internal static string FPD_VoltageNotAchieved
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FPD_VoltageNotAchieved);
            }
        }

        /// <summary>
        /// The text is only fetched here; this class does no waiting or timing of any kind.
        /// </summary>
        internal static string FPD_Wait10Minutes
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FPD_Wait10Minutes);
            }
        }

        /// <summary>
        /// If text returned by this or another unformatted getter is later given to string.Format
        /// with too few arguments, the resulting FormatException arises at that later call, not
        /// inside this getter.
        /// </summary>
        internal static string FPD_XA
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FPD_XA);
            }
        }

        internal static string FPD_XHz
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FPD_XHz);
            }
        }

        internal static string FPD_XkV
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FPD_XkV);
            }
        }

        internal static string FPD_XPositions
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FPD_XPositions);
            }
        }

        /// <summary>
        /// Entries prefixed FPDETAIL are plain lookups as well. This class does not combine the
        /// detail text they return with any status value.
        /// </summary>
        internal static string FPDETAIL_FPFPGA_ESW_CLSD
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FPDETAIL_FPFPGA_ESW_CLSD);
            }
        }

        internal static string FPDETAIL_FPFPGA_LTC_DOWNEN
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FPDETAIL_FPFPGA_LTC_DOWNEN);
            }
        }

        internal static string FPDETAIL_FPFPGA_LTC_DOWNPLS
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FPDETAIL_FPFPGA_LTC_DOWNPLS);
            }
        }

        internal static string FPDETAIL_FPFPGA_LTC_IN
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FPDETAIL_FPFPGA_LTC_IN);
            }
        }

        internal static string FPDETAIL_FPFPGA_LTC_UPEN
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FPDETAIL_FPFPGA_LTC_UPEN);
            }
        }

        internal static string FPDETAIL_FPFPGA_LTC_UPPLS
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FPDETAIL_FPFPGA_LTC_UPPLS);
            }
        }

        internal static string FPDETAIL_FPFPGA_MEAS_LEADS
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FPDETAIL_FPFPGA_MEAS_LEADS);
            }
        }

        internal static string FPDETAIL_FPFPGA_RELAY_CHECK
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FPDETAIL_FPFPGA_RELAY_CHECK);
            }
        }

        internal static string FPDETAIL_FPFPGA_RELAY_RESET
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FPDETAIL_FPFPGA_RELAY_RESET);
            }
        }

        internal static string FPDETAIL_FPFPGA_SAFETY1_CLSD
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FPDETAIL_FPFPGA_SAFETY1_CLSD);
            }
        }

        internal static string FPDETAIL_FPFPGA_SAFETY1_IN
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FPDETAIL_FPFPGA_SAFETY1_IN);
            }
        }

        internal static string FPDETAIL_FPFPGA_SAFETY2_CLSD
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FPDETAIL_FPFPGA_SAFETY2_CLSD);
            }
        }

        internal static string FPDETAIL_FPFPGA_SAFETY2_IN
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FPDETAIL_FPFPGA_SAFETY2_IN);
            }
        }

        internal static string FPDETAIL_FPFPGA_SOURCE_LEADS
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FPDETAIL_FPFPGA_SOURCE_LEADS);
            }
        }

        internal static string FPDETAIL_FPFPGA_STROBE_ENFORCE
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FPDETAIL_FPFPGA_STROBE_ENFORCE);
            }
        }

        /// <summary>
        /// PortNotCreated and PortNotEnabled return fixed text. InvalidSerialPort and
        /// PortMayBeInUse below differ: they insert a value supplied by the caller.
        /// </summary>
        internal static string PortNotCreated
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PortNotCreated);
            }
        }

        internal static string PortNotEnabled
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.PortNotEnabled);
            }
        }

        /// <summary>
        /// This member takes no parameter, so it can never place the unrecognised code value itself
        /// into the text.
        /// </summary>
        internal static string UnknownM7100NAKErrorCode
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.UnknownM7100NAKErrorCode);
            }
        }

        /// <summary>
        /// Looks up the InvalidSerialPort entry and formats it with port as argument 0. Inside this
        /// method, the qualifier in Keys_SR.InvalidSerialPort makes the name resolve to the nested
        /// constant rather than to this method of the same name. With a hypothetical template "Port
        /// {0} is invalid" and port "COM7", the result is "Port COM7 is invalid". A null port
        /// formats as an empty string.
        /// </summary>
        internal static string InvalidSerialPort(string port)
        {
            // A new one-element array is built on each call, so the single value maps to format
            // item {0}. A template that refers to {1} or higher makes string.Format throw
            // FormatException.
            return Keys_SR.GetString(Keys_SR.InvalidSerialPort, new object[] { port });
        }

        /// <summary>
        /// Follows the same formatting path as InvalidSerialPort but uses the PortMayBeInUse key; s
        /// fills format item {0}. If the stored text has no format item, the argument is ignored
        /// and no error occurs.
        /// </summary>
        internal static string PortMayBeInUse(string s)
        {
            return Keys_SR.GetString(Keys_SR.PortMayBeInUse, new object[] { s });
        }

        /// <summary>
        /// Holds the shared ResourceManager, the selected culture and one string constant per
        /// entry. The outer class reaches the resources only through the two GetString overloads
        /// defined here.
        /// </summary>
        internal class Keys_SR
        {
            /// <summary>
            /// Backs SR.Culture. Both accessors read and write _culture directly with no
            /// validation, so any CultureInfo, null included, is accepted.
            /// </summary>
            internal static global::System.Globalization.CultureInfo Culture
            {
                get
                {
                    return Keys_SR._culture;
                }
                set
                {
                    Keys_SR._culture = value;
                }
            }

            /// <summary>
            /// Asks the ResourceManager for key in _culture, falling back through parent cultures
            /// to the neutral resources. A key present in none of them returns null. If the neutral
            /// resource set itself cannot be found, MissingManifestResourceException is thrown
            /// instead.
            /// </summary>
            internal static string GetString(string key)
            {
                // _culture is passed explicitly even when it is null. This lets a culture set
                // through SR.Culture override the thread's UI culture for every string in this
                // class, while null leaves the per-thread choice in place.
                return Keys_SR.resourceManager.GetString(key, Keys_SR._culture);
            }

            /// <summary>
            /// Looks up the template the same way as the key-only overload and then hands it to
            /// string.Format. No format provider is given, so numbers and dates in args follow the
            /// thread's current culture, not _culture; the language of the text and the style of
            /// its numbers can therefore differ. A missing key yields a null template, and
            /// string.Format then throws ArgumentNullException.
            /// </summary>
            internal static string GetString(string key, object[] args)
            {
                return string.Format(Keys_SR.resourceManager.GetString(key, Keys_SR._culture), args);
            }

            public Keys_SR()
            {
            }

            /// <summary>
            /// Created once, when Keys_SR is first used, before any lookup runs. It reads resources
            /// under this base name from the assembly containing SR, plus satellite assemblies for
            /// other cultures. It keeps the resource sets it loads, so repeated lookups reuse them.
            /// The base name must match the embedded resource name; if it does not, the first
            /// lookup throws MissingManifestResourceException.
            /// </summary>
            internal static global::System.Resources.ResourceManager resourceManager = new global::System.Resources.ResourceManager("Obsaro.DtaInstrument.LocalizedStrings.SR.srt", typeof(SR).Assembly);

            /// <summary>
            /// Stays null until a culture is assigned. While it is null, each lookup uses the
            /// calling thread's own UI culture, so two threads with different UI cultures can
            /// receive different languages for the same key.
            /// </summary>
            private static global::System.Globalization.CultureInfo _culture = null;

            /// <summary>
            /// Each key constant's value equals its own name, and that value is what the
            /// ResourceManager matches against entry names, case-sensitively by default. A misspelt
            /// value compiles but yields null at run time. Because these are const, the values are
            /// copied into each assembly that uses them at build time.
            /// </summary>
            internal const string AckInProgress_ElapsedTime = "AckInProgress_ElapsedTime";

            internal const string AckInProgress_Hour = "AckInProgress_Hour";

            internal const string AckInProgress_Hours = "AckInProgress_Hours";

            internal const string AckInProgress_Minute = "AckInProgress_Minute";

            internal const string AckInProgress_Minutes = "AckInProgress_Minutes";

            internal const string AckInProgress_Second = "AckInProgress_Second";

            internal const string AckInProgress_Seconds = "AckInProgress_Seconds";

            /// <summary>
            /// Each DTAE_NAK key is used by the SR property of the same name above. Removing or
            /// renaming one here breaks that property at compile time, while changing only its
            /// value breaks the lookup at run time.
            /// </summary>
            internal const string DTAE_NAK_ACQ_INIT_FAIL = "DTAE_NAK_ACQ_INIT_FAIL";

            internal const string DTAE_NAK_ACQ_START_FAIL = "DTAE_NAK_ACQ_START_FAIL";

            internal const string DTAE_NAK_ACQ_STOP_FAIL = "DTAE_NAK_ACQ_STOP_FAIL";

            internal const string DTAE_NAK_ADC_CH1HIGH_ERR = "DTAE_NAK_ADC_CH1HIGH_ERR";

            internal const string DTAE_NAK_ADC_CH1LOW_ERR = "DTAE_NAK_ADC_CH1LOW_ERR";

            internal const string DTAE_NAK_ADC_CH2HIGH_ERR = "DTAE_NAK_ADC_CH2HIGH_ERR";

            internal const string DTAE_NAK_ADC_CH2LOW_ERR = "DTAE_NAK_ADC_CH2LOW_ERR";

            internal const string DTAE_NAK_ADC_CH3HIGH_ERR = "DTAE_NAK_ADC_CH3HIGH_ERR";

            internal const string DTAE_NAK_ADC_CH3LOW_ERR = "DTAE_NAK_ADC_CH3LOW_ERR";

            internal const string DTAE_NAK_ADC_CH4HIGH_ERR = "DTAE_NAK_ADC_CH4HIGH_ERR";

            internal const string DTAE_NAK_ADC_CH4LOW_ERR = "DTAE_NAK_ADC_CH4LOW_ERR";

            internal const string DTAE_NAK_ADC1_FAULT = "DTAE_NAK_ADC1_FAULT";

            internal const string DTAE_NAK_ADC1_OVER = "DTAE_NAK_ADC1_OVER";

            internal const string DTAE_NAK_ADC2_FAULT = "DTAE_NAK_ADC2_FAULT";

            internal const string DTAE_NAK_ADC2_OVER = "DTAE_NAK_ADC2_OVER";

            internal const string DTAE_NAK_ADC3_FAULT = "DTAE_NAK_ADC3_FAULT";

            internal const string DTAE_NAK_ADC3_OVER = "DTAE_NAK_ADC3_OVER";

            internal const string DTAE_NAK_ADC4_FAULT = "DTAE_NAK_ADC4_FAULT";

            internal const string DTAE_NAK_ADC4_OVER = "DTAE_NAK_ADC4_OVER";

            internal const string DTAE_NAK_ALLOK_ERR = "DTAE_NAK_ALLOK_ERR";

            internal const string DTAE_NAK_BUSY_WITH_LAST_CMD = "DTAE_NAK_BUSY_WITH_LAST_CMD";

            internal const string DTAE_NAK_CBLIN_FPIO_ERR = "DTAE_NAK_CBLIN_FPIO_ERR";

            internal const string DTAE_NAK_CBLIN_MEAS_ERR = "DTAE_NAK_CBLIN_MEAS_ERR";

            internal const string DTAE_NAK_CBLIN_SOURCE_ERR = "DTAE_NAK_CBLIN_SOURCE_ERR";

            internal const string DTAE_NAK_CLIPPING_2_TRIES = "DTAE_NAK_CLIPPING_2_TRIES";

            internal const string DTAE_NAK_CY8C28545_VOLTS_ERR = "DTAE_NAK_CY8C28545_VOLTS_ERR";

            internal const string DTAE_NAK_DCOFFSET_UNCORRECTABLE = "DTAE_NAK_DCOFFSET_UNCORRECTABLE";

            internal const string DTAE_NAK_DISABLE_FPGA_PRIMARY_FAIL = "DTAE_NAK_DISABLE_FPGA_PRIMARY_FAIL";

            internal const string DTAE_NAK_DISABLE_PRIMARY_FAIL = "DTAE_NAK_DISABLE_PRIMARY_FAIL";

            internal const string DTAE_NAK_DISABLE_SOURCE1_FAIL = "DTAE_NAK_DISABLE_SOURCE1_FAIL";

            internal const string DTAE_NAK_DISABLE_SOURCE2_FAIL = "DTAE_NAK_DISABLE_SOURCE2_FAIL";

            internal const string DTAE_NAK_ECODE_MAX = "DTAE_NAK_ECODE_MAX";

            internal const string DTAE_NAK_FILTER_NULL = "DTAE_NAK_FILTER_NULL";

            internal const string DTAE_NAK_FPFPGA_DATA_ERR = "DTAE_NAK_FPFPGA_DATA_ERR";

            internal const string DTAE_NAK_FPFPGA_READ_ERR = "DTAE_NAK_FPFPGA_READ_ERR";

            internal const string DTAE_NAK_FPGA_ERR = "DTAE_NAK_FPGA_ERR";

            internal const string DTAE_NAK_FPGA_RAMP_DOWN_FAIL = "DTAE_NAK_FPGA_RAMP_DOWN_FAIL";

            internal const string DTAE_NAK_FPIO_ERR = "DTAE_NAK_FPIO_ERR";

            internal const string DTAE_NAK_HEARTBEAT_ERR = "DTAE_NAK_HEARTBEAT_ERR";

            internal const string DTAE_NAK_HUMIDITY_ERR = "DTAE_NAK_HUMIDITY_ERR";

            internal const string DTAE_NAK_I2C_MUX_ERR = "DTAE_NAK_I2C_MUX_ERR";

            internal const string DTAE_NAK_I2C_READ_ERR = "DTAE_NAK_I2C_READ_ERR";

            internal const string DTAE_NAK_I2C_SLAVE_ERR = "DTAE_NAK_I2C_SLAVE_ERR";

            internal const string DTAE_NAK_I2C_WRITE_ERR = "DTAE_NAK_I2C_WRITE_ERR";

            internal const string DTAE_NAK_I2CGW_ERR = "DTAE_NAK_I2CGW_ERR";

            internal const string DTAE_NAK_I2CGW_TO_ERR = "DTAE_NAK_I2CGW_TO_ERR";

            internal const string DTAE_NAK_INVALID_MEAS_CHANNEL_MODES = "DTAE_NAK_INVALID_MEAS_CHANNEL_MODES";

            internal const string DTAE_NAK_INVALID_POLARITY = "DTAE_NAK_INVALID_POLARITY";

            internal const string DTAE_NAK_IOCTL_ERR = "DTAE_NAK_IOCTL_ERR";

            internal const string DTAE_NAK_LCBLIN_FPIO_ERR = "DTAE_NAK_LCBLIN_FPIO_ERR";

            internal const string DTAE_NAK_LCBLIN_MEAS_ERR = "DTAE_NAK_LCBLIN_MEAS_ERR";

            internal const string DTAE_NAK_LCBLIN_SOURCE_ERR = "DTAE_NAK_LCBLIN_SOURCE_ERR";

            internal const string DTAE_NAK_LFPIO_ERR = "DTAE_NAK_LFPIO_ERR";

            internal const string DTAE_NAK_LPWR_ERR = "DTAE_NAK_LPWR_ERR";

            internal const string DTAE_NAK_MAIN_OVERLOAD = "DTAE_NAK_MAIN_OVERLOAD";

            internal const string DTAE_NAK_MAINREF_XML_DOWNLOAD_FAIL = "DTAE_NAK_MAINREF_XML_DOWNLOAD_FAIL";

            internal const string DTAE_NAK_MAXVOLTAGE_REQ_EXCEEDED = "DTAE_NAK_MAXVOLTAGE_REQ_EXCEEDED";

            internal const string DTAE_NAK_MEAS_OVERLOAD = "DTAE_NAK_MEAS_OVERLOAD";

            internal const string DTAE_NAK_MOS_CONFIG_FILE_ERR = "DTAE_NAK_MOS_CONFIG_FILE_ERR";

            internal const string DTAE_NAK_MOS_TO_ERR = "DTAE_NAK_MOS_TO_ERR";

            internal const string DTAE_NAK_NOSPACE_ERR = "DTAE_NAK_NOSPACE_ERR";

            internal const string DTAE_NAK_OPCODE_ERR = "DTAE_NAK_OPCODE_ERR";

            internal const string DTAE_NAK_OVERCURRNEG_ERR = "DTAE_NAK_OVERCURRNEG_ERR";

            internal const string DTAE_NAK_OVERCURRPOS_ERR = "DTAE_NAK_OVERCURRPOS_ERR";

            internal const string DTAE_NAK_OVERVOLTNEG_ERR = "DTAE_NAK_OVERVOLTNEG_ERR";

            internal const string DTAE_NAK_OVERVOLTPOS_ERR = "DTAE_NAK_OVERVOLTPOS_ERR";

            internal const string DTAE_NAK_POST_ERROR = "DTAE_NAK_POST_ERROR";

            internal const string DTAE_NAK_PSOC_BAD_AMPLIFIER_STATE = "DTAE_NAK_PSOC_BAD_AMPLIFIER_STATE";

            internal const string DTAE_NAK_PSOC_DAC_DISABLE = "DTAE_NAK_PSOC_DAC_DISABLE";

            internal const string DTAE_NAK_PSOC_DAC_ENABLE = "DTAE_NAK_PSOC_DAC_ENABLE";

            internal const string DTAE_NAK_PSOC_DISABLE_I2C_FAIL = "DTAE_NAK_PSOC_DISABLE_I2C_FAIL";

            internal const string DTAE_NAK_PSOC_DISABLE_SOURCE_STAGE1_FAIL = "DTAE_NAK_PSOC_DISABLE_SOURCE_STAGE1_FAIL";

            internal const string DTAE_NAK_PSOC_DISABLE_SOURCE_STAGE2_FAIL = "DTAE_NAK_PSOC_DISABLE_SOURCE_STAGE2_FAIL";

            internal const string DTAE_NAK_PSOC_DISABLE_SOURCE_STAGE3_FAIL = "DTAE_NAK_PSOC_DISABLE_SOURCE_STAGE3_FAIL";

            internal const string DTAE_NAK_PSOC_ENABLE_I2C_FAIL = "DTAE_NAK_PSOC_ENABLE_I2C_FAIL";

            internal const string DTAE_NAK_PSOC_ENABLE_SOURCE_STAGE1_FAIL = "DTAE_NAK_PSOC_ENABLE_SOURCE_STAGE1_FAIL";

            internal const string DTAE_NAK_PSOC_ENABLE_SOURCE_STAGE2_FAIL = "DTAE_NAK_PSOC_ENABLE_SOURCE_STAGE2_FAIL";

            internal const string DTAE_NAK_PSOC_ENABLE_SOURCE_STAGE3_FAIL = "DTAE_NAK_PSOC_ENABLE_SOURCE_STAGE3_FAIL";

            internal const string DTAE_NAK_PSOC_INIT_ERR = "DTAE_NAK_PSOC_INIT_ERR";

            internal const string DTAE_NAK_PSOC_NON_ZERO_STATUS = "DTAE_NAK_PSOC_NON_ZERO_STATUS";

            internal const string DTAE_NAK_PSOC_NOT_FOUND = "DTAE_NAK_PSOC_NOT_FOUND";

            internal const string DTAE_NAK_PSOC_READ_BACK_FAIL = "DTAE_NAK_PSOC_READ_BACK_FAIL";

            internal const string DTAE_NAK_PSOC_READ_STAGE1_FAIL = "DTAE_NAK_PSOC_READ_STAGE1_FAIL";

            internal const string DTAE_NAK_PSOC_READ_STAGE2_FAIL = "DTAE_NAK_PSOC_READ_STAGE2_FAIL";

            internal const string DTAE_NAK_PSOC_TEMP_ERR = "DTAE_NAK_PSOC_TEMP_ERR";

            internal const string DTAE_NAK_PSOC_VOLT_ERR = "DTAE_NAK_PSOC_VOLT_ERR";

            internal const string DTAE_NAK_PSOC_WRITE_FAIL = "DTAE_NAK_PSOC_WRITE_FAIL";

            internal const string DTAE_NAK_PSOC_WRITE_READ1_FAIL = "DTAE_NAK_PSOC_WRITE_READ1_FAIL";

            internal const string DTAE_NAK_PSOC_WRITE_READ2_FAIL = "DTAE_NAK_PSOC_WRITE_READ2_FAIL";

            internal const string DTAE_NAK_PWR_ERR = "DTAE_NAK_PWR_ERR";

            internal const string DTAE_NAK_RAMP_UP_FAIL = "DTAE_NAK_RAMP_UP_FAIL";

            internal const string DTAE_NAK_RANGE_DCOFFSET_CH1_FAIL = "DTAE_NAK_RANGE_DCOFFSET_CH1_FAIL";

            internal const string DTAE_NAK_RANGE_DCOFFSET_CH2_FAIL = "DTAE_NAK_RANGE_DCOFFSET_CH2_FAIL";

            internal const string DTAE_NAK_RANGE_POWER_SANITY_FAIL = "DTAE_NAK_RANGE_POWER_SANITY_FAIL";

            internal const string DTAE_NAK_RANGE_SET_FAIL = "DTAE_NAK_RANGE_SET_FAIL";

            internal const string DTAE_NAK_RANGING_START_CH1_FAIL = "DTAE_NAK_RANGING_START_CH1_FAIL";

            internal const string DTAE_NAK_RANGING_START_CH2_FAIL = "DTAE_NAK_RANGING_START_CH2_FAIL";

            internal const string DTAE_NAK_RANGING_STOP_CH1_FAIL = "DTAE_NAK_RANGING_STOP_CH1_FAIL";

            internal const string DTAE_NAK_RANGING_STOP_CH2_FAIL = "DTAE_NAK_RANGING_STOP_CH2_FAIL";

            internal const string DTAE_NAK_RELAY_ERR = "DTAE_NAK_RELAY_ERR";

            internal const string DTAE_NAK_SMBUS_ERR = "DTAE_NAK_SMBUS_ERR";

            internal const string DTAE_NAK_SOS_CONFIG_FILE_ERR = "DTAE_NAK_SOS_CONFIG_FILE_ERR";

            internal const string DTAE_NAK_SOS_TO_ERR = "DTAE_NAK_SOS_TO_ERR";

            internal const string DTAE_NAK_SOURCE_OVERLOAD = "DTAE_NAK_SOURCE_OVERLOAD";

            internal const string DTAE_NAK_SPCLK_INIT_ERR = "DTAE_NAK_SPCLK_INIT_ERR";

            internal const string DTAE_NAK_SPCLK_INVALID_FREQUENCY = "DTAE_NAK_SPCLK_INVALID_FREQUENCY";

            internal const string DTAE_NAK_SPCLK_NOT_FOUND = "DTAE_NAK_SPCLK_NOT_FOUND";

            internal const string DTAE_NAK_SPCLK_SET_FREQ_FAIL = "DTAE_NAK_SPCLK_SET_FREQ_FAIL";

            internal const string DTAE_NAK_SPCLK_UPD_FAIL = "DTAE_NAK_SPCLK_UPD_FAIL";

            internal const string DTAE_NAK_SPCLK_UPD_RNG = "DTAE_NAK_SPCLK_UPD_RNG";

            internal const string DTAE_NAK_TEMP2_LIMIT = "DTAE_NAK_TEMP2_LIMIT";

            internal const string DTAE_NAK_TEMP3_LIMIT = "DTAE_NAK_TEMP3_LIMIT";

            internal const string DTAE_NAK_TEMPERATURE_ERR = "DTAE_NAK_TEMPERATURE_ERR";

            internal const string DTAE_NAK_TIMEOUT_ERR = "DTAE_NAK_TIMEOUT_ERR";

            internal const string DTAE_NAK_TOS_CONFIG_FILE_ERR = "DTAE_NAK_TOS_CONFIG_FILE_ERR";

            internal const string DTAE_NAK_UNKNOWN_CHANNEL = "DTAE_NAK_UNKNOWN_CHANNEL";

            internal const string DTAE_NAK_UNKNOWN_ERR = "DTAE_NAK_UNKNOWN_ERR";

            internal const string DTAE_NAK_VOLTAGE_AVAILABLE = "DTAE_NAK_VOLTAGE_AVAILABLE";

            internal const string DTAE_NAK_VOLTAGE_EXCEEDED = "DTAE_NAK_VOLTAGE_EXCEEDED";

            internal const string DTAE_NAK_WAVEFORM_ERR = "DTAE_NAK_WAVEFORM_ERR";

            internal const string DTAE_NAK_XML_ERR = "DTAE_NAK_XML_ERR";

            /// <summary>
            /// Module identifier keys. Their values must match the resource entries read by the
            /// four EM7ModuleID properties.
            /// </summary>
            internal const string EM7ModuleID_MOS = "EM7ModuleID_MOS";

            internal const string EM7ModuleID_PFC = "EM7ModuleID_PFC";

            internal const string EM7ModuleID_SOS = "EM7ModuleID_SOS";

            internal const string EM7ModuleID_TOS = "EM7ModuleID_TOS";

            /// <summary>
            /// FPD keys, read through the key-only overload. Their resource texts are returned
            /// exactly as stored.
            /// </summary>
            internal const string FPD_ByUser = "FPD_ByUser";

            internal const string FPD_Completed = "FPD_Completed";

            internal const string FPD_CurrentRMSRangeError = "FPD_CurrentRMSRangeError";

            internal const string FPD_Demagnetization = "FPD_Demagnetization";

            internal const string FPD_Discharging = "FPD_Discharging";

            internal const string FPD_Done = "FPD_Done";

            internal const string FPD_Initialization = "FPD_Initialization";

            internal const string FPD_Initializing = "FPD_Initializing";

            internal const string FPD_Instrument = "FPD_Instrument";

            internal const string FPD_MoveFailure = "FPD_MoveFailure";

            internal const string FPD_MoveOLTCDown = "FPD_MoveOLTCDown";

            internal const string FPD_MoveOLTCUp = "FPD_MoveOLTCUp";

            internal const string FPD_PhaseX = "FPD_PhaseX";

            internal const string FPD_RowX_PhaseY = "FPD_RowX_PhaseY";

            internal const string FPD_SystemError = "FPD_SystemError";

            internal const string FPD_TapChanger = "FPD_TapChanger";

            internal const string FPD_TapChangerDown = "FPD_TapChangerDown";

            internal const string FPD_TapChangerUp = "FPD_TapChangerUp";

            internal const string FPD_TestCancelled = "FPD_TestCancelled";

            internal const string FPD_Testing = "FPD_Testing";

            internal const string FPD_TestingRowX = "FPD_TestingRowX";

            internal const string FPD_TestingStopped = "FPD_TestingStopped";

            internal const string FPD_VoltageNotAchieved = "FPD_VoltageNotAchieved";

            internal const string FPD_Wait10Minutes = "FPD_Wait10Minutes";

            internal const string FPD_XA = "FPD_XA";

            internal const string FPD_XHz = "FPD_XHz";

            internal const string FPD_XkV = "FPD_XkV";

            internal const string FPD_XPositions = "FPD_XPositions";

            /// <summary>
            /// FPDETAIL keys, one per detail property. Their values must stay identical to the
            /// resource entry names.
            /// </summary>
            internal const string FPDETAIL_FPFPGA_ESW_CLSD = "FPDETAIL_FPFPGA_ESW_CLSD";

            internal const string FPDETAIL_FPFPGA_LTC_DOWNEN = "FPDETAIL_FPFPGA_LTC_DOWNEN";

            internal const string FPDETAIL_FPFPGA_LTC_DOWNPLS = "FPDETAIL_FPFPGA_LTC_DOWNPLS";

            internal const string FPDETAIL_FPFPGA_LTC_IN = "FPDETAIL_FPFPGA_LTC_IN";

            internal const string FPDETAIL_FPFPGA_LTC_UPEN = "FPDETAIL_FPFPGA_LTC_UPEN";

            internal const string FPDETAIL_FPFPGA_LTC_UPPLS = "FPDETAIL_FPFPGA_LTC_UPPLS";

            internal const string FPDETAIL_FPFPGA_MEAS_LEADS = "FPDETAIL_FPFPGA_MEAS_LEADS";

            internal const string FPDETAIL_FPFPGA_RELAY_CHECK = "FPDETAIL_FPFPGA_RELAY_CHECK";

            internal const string FPDETAIL_FPFPGA_RELAY_RESET = "FPDETAIL_FPFPGA_RELAY_RESET";

            internal const string FPDETAIL_FPFPGA_SAFETY1_CLSD = "FPDETAIL_FPFPGA_SAFETY1_CLSD";

            internal const string FPDETAIL_FPFPGA_SAFETY1_IN = "FPDETAIL_FPFPGA_SAFETY1_IN";

            internal const string FPDETAIL_FPFPGA_SAFETY2_CLSD = "FPDETAIL_FPFPGA_SAFETY2_CLSD";

            internal const string FPDETAIL_FPFPGA_SAFETY2_IN = "FPDETAIL_FPFPGA_SAFETY2_IN";

            internal const string FPDETAIL_FPFPGA_SOURCE_LEADS = "FPDETAIL_FPFPGA_SOURCE_LEADS";

            internal const string FPDETAIL_FPFPGA_STROBE_ENFORCE = "FPDETAIL_FPFPGA_STROBE_ENFORCE";

            /// <summary>
            /// This key is used with the argument-taking overload, so its resource text acts as a
            /// format template. Editing that text to add a {1} item would make SR.InvalidSerialPort
            /// throw FormatException, because only one argument is ever passed.
            /// </summary>
            internal const string InvalidSerialPort = "InvalidSerialPort";

            /// <summary>
            /// Also a format template. Braces meant literally in its text must be doubled, {{ and
            /// }}, because string.Format parses single braces as format items.
            /// </summary>
            internal const string PortMayBeInUse = "PortMayBeInUse";

            internal const string PortNotCreated = "PortNotCreated";

            internal const string PortNotEnabled = "PortNotEnabled";

            /// <summary>
            /// The last key. Its property takes no argument, so unlike the two template keys above,
            /// its text never passes through string.Format, and single braces in it are returned
            /// literally.
            /// </summary>
            internal const string UnknownM7100NAKErrorCode = "UnknownM7100NAKErrorCode";
        }
    }
}
