/*
 * Gives names to the numeric negative-acknowledgement (NAK) error codes that the instrument
 * reports, so a received number can be cast to DTAE and shown or compared by name. The values come
 * in separate numeric blocks with gaps between them. No two members share a value, so each named
 * code maps back to exactly one name. The default value 0 has no member, and neither does any
 * number in a gap.
 */
namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// Error (NAK) codes reported by the instrument
    /// </summary>
    public enum DTAE
    {
        /// <summary>
        /// The lowest block, 33 to 43, covers ranging, DC offset and channel failures; several
        /// pairs differ only by channel, for example 33 for CH1 start and 35 for CH2 start.
        /// </summary>
        NAK_RANGING_START_CH1_FAIL = 33,
        NAK_RANGING_STOP_CH1_FAIL = 34,
        NAK_RANGING_START_CH2_FAIL = 35,
        NAK_RANGING_STOP_CH2_FAIL = 36,
        NAK_RANGE_DCOFFSET_CH1_FAIL = 37,
        NAK_RANGE_DCOFFSET_CH2_FAIL = 38,
        NAK_RANGE_SET_FAIL = 39,
        NAK_DCOFFSET_UNCORRECTABLE = 40,
        NAK_RANGE_POWER_SANITY_FAIL = 41,
        NAK_MAINREF_XML_DOWNLOAD_FAIL = 42,
        NAK_UNKNOWN_CHANNEL = 43,
        /// <summary>
        /// The next block starts at 128. No member is set to 131, so casting a received 131 gives
        /// an unnamed value whose ToString returns "131".
        /// </summary>
        NAK_I2C_MUX_ERR = 128,
        NAK_I2C_SLAVE_ERR = 129,
        NAK_FPFPGA_READ_ERR = 130,
        /// <summary>
        /// The explicit 254 is what counts here, not the position in the list. This member sorts
        /// after NAK_ACQ_STOP_FAIL (252) when values are ordered, not between 130 and 132.
        /// </summary>
        NAK_FPFPGA_DATA_ERR = 254,
        NAK_OPCODE_ERR = 132,
        NAK_FPGA_ERR = 133,
        NAK_IOCTL_ERR = 134,
        NAK_TIMEOUT_ERR = 135,
        NAK_I2CGW_TO_ERR = 136,
        NAK_MOS_TO_ERR = 137,
        NAK_SOS_TO_ERR = 138,
        NAK_UNKNOWN_ERR = 139,
        NAK_LCBLIN_SOURCE_ERR = 144,
        NAK_LCBLIN_MEAS_ERR = 145,
        NAK_LCBLIN_FPIO_ERR = 146,
        NAK_LFPIO_ERR = 147,
        NAK_LPWR_ERR = 148,
        NAK_CBLIN_SOURCE_ERR = 149,
        NAK_CBLIN_MEAS_ERR = 150,
        NAK_CBLIN_FPIO_ERR = 151,
        NAK_FPIO_ERR = 152,
        NAK_PWR_ERR = 153,
        NAK_INVALID_MEAS_CHANNEL_MODES = 154,
        NAK_BUSY_WITH_LAST_CMD = 160,
        NAK_TOS_CONFIG_FILE_ERR = 161,
        NAK_MOS_CONFIG_FILE_ERR = 162,
        NAK_SOS_CONFIG_FILE_ERR = 163,
        NAK_I2C_WRITE_ERR = 164,
        NAK_I2CGW_ERR = 165,
        NAK_NOSPACE_ERR = 166,
        NAK_MAXVOLTAGE_REQ_EXCEEDED = 167,
        NAK_VOLTAGE_EXCEEDED = 168,
        NAK_RAMP_UP_FAIL = 169,
        NAK_FPGA_RAMP_DOWN_FAIL = 170,
        NAK_VOLTAGE_AVAILABLE = 171,
        NAK_DISABLE_SOURCE1_FAIL = 172,
        NAK_DISABLE_FPGA_PRIMARY_FAIL = 173,
        NAK_DISABLE_PRIMARY_FAIL = 174,
        NAK_DISABLE_SOURCE2_FAIL = 175,
        NAK_TEMP2_LIMIT = 176,
        NAK_TEMP3_LIMIT = 177,
        NAK_HEARTBEAT_ERR = 178,
        NAK_CY8C28545_VOLTS_ERR = 179,
        NAK_ADC_CH1LOW_ERR = 180,
        NAK_ADC_CH1HIGH_ERR = 181,
        NAK_ADC_CH2LOW_ERR = 182,
        NAK_ADC_CH2HIGH_ERR = 183,
        NAK_ADC_CH3LOW_ERR = 184,
        NAK_ADC_CH3HIGH_ERR = 185,
        NAK_ADC_CH4LOW_ERR = 186,
        NAK_ADC_CH4HIGH_ERR = 187,
        NAK_OVERCURRNEG_ERR = 188,
        NAK_OVERCURRPOS_ERR = 189,
        NAK_OVERVOLTNEG_ERR = 190,
        NAK_OVERVOLTPOS_ERR = 191,
        NAK_ALLOK_ERR = 192,
        NAK_WAVEFORM_ERR = 193,
        NAK_XML_ERR = 194,
        NAK_I2C_READ_ERR = 195,
        NAK_SMBUS_ERR = 196,
        NAK_RELAY_ERR = 197,
        NAK_TEMPERATURE_ERR = 198,
        NAK_HUMIDITY_ERR = 199,
        NAK_CLIPPING_2_TRIES = 200,
        NAK_SPCLK_INIT_ERR = 208,
        NAK_SPCLK_NOT_FOUND = 209,
        NAK_SPCLK_UPD_FAIL = 210,
        NAK_SPCLK_SET_FREQ_FAIL = 211,
        NAK_SPCLK_INVALID_FREQUENCY = 212,
        NAK_SPCLK_UPD_RNG = 213,
        NAK_INVALID_POLARITY = 214,
        NAK_FILTER_NULL = 215,
        NAK_PSOC_NOT_FOUND = 218,
        NAK_PSOC_INIT_ERR = 219,
        NAK_PSOC_READ_BACK_FAIL = 220,
        NAK_PSOC_ENABLE_I2C_FAIL = 221,
        NAK_PSOC_DISABLE_I2C_FAIL = 222,
        NAK_PSOC_READ_STAGE1_FAIL = 223,
        NAK_PSOC_READ_STAGE2_FAIL = 224,
        NAK_PSOC_WRITE_FAIL = 225,
        NAK_PSOC_WRITE_READ1_FAIL = 226,
        NAK_PSOC_WRITE_READ2_FAIL = 227,
        NAK_PSOC_NON_ZERO_STATUS = 228,
        NAK_PSOC_BAD_AMPLIFIER_STATE = 229,
        NAK_PSOC_ENABLE_SOURCE_STAGE1_FAIL = 230,
        NAK_PSOC_ENABLE_SOURCE_STAGE2_FAIL = 231,
        NAK_PSOC_ENABLE_SOURCE_STAGE3_FAIL = 232,
        NAK_PSOC_DISABLE_SOURCE_STAGE1_FAIL = 233,
        NAK_PSOC_DISABLE_SOURCE_STAGE2_FAIL = 234,
        NAK_PSOC_DISABLE_SOURCE_STAGE3_FAIL = 235,
        NAK_PSOC_TEMP_ERR = 236,
        NAK_PSOC_VOLT_ERR = 237,
        NAK_PSOC_DAC_ENABLE = 238,
        NAK_PSOC_DAC_DISABLE = 239,
        NAK_ACQ_INIT_FAIL = 250,
        NAK_ACQ_START_FAIL = 251,
        NAK_ACQ_STOP_FAIL = 252,
        /// <summary>
        /// From here on the values do not fit in one byte; 256 needs at least nine bits. Any code
        /// taken from a single byte can never reach these members.
        /// </summary>
        NAK_POST_ERROR = 256,
        /// <summary>
        /// The ADC members form a block from 512 to 519: 512 to 515 are the over errors for ADC1 to
        /// ADC4, and 516 to 519 are the faults in the same order.
        /// </summary>
        NAK_ADC1_OVER = 512,
        NAK_ADC2_OVER = 513,
        NAK_ADC3_OVER = 514,
        NAK_ADC4_OVER = 515,
        NAK_ADC1_FAULT = 516,
        NAK_ADC2_FAULT = 517,
        NAK_ADC3_FAULT = 518,
        NAK_ADC4_FAULT = 519,
        NAK_MAIN_OVERLOAD = 776,
        NAK_MEAS_OVERLOAD = 777,
        NAK_SOURCE_OVERLOAD = 778,
        /// <summary>
        /// This is the largest value named, so any code above 4095 converts to an unnamed enum
        /// value.
        /// </summary>
        NAK_ECODE_MAX = 4095
    }
}
